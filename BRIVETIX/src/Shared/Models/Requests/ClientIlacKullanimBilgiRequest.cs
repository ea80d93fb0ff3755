namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ilaç kullanım bilgi formu request'i
/// </summary>
public sealed class ClientIlacKullanimBilgiRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public string Barkod { get; set; } = string.Empty;
}
