namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İstemcinin satın alabileceği lisans paketleri request'i
/// </summary>
public sealed class ClientLisansPaketlerRequest
{
    /// <summary>
    /// İstemci kurulum anahtarı
    /// </summary>
    public string IstemciAnahtar { get; set; } = null!;
}
