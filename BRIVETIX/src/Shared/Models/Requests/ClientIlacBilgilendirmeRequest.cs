namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ilaç bilgilendirme request'i
/// </summary>
public sealed class ClientIlacBilgilendirmeRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public string Barkod { get; set; } = string.Empty;
}
