namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client ilaç bilgilendirme response'u (ilaca ait uyarılar)
/// </summary>
public sealed class ClientIlacBilgilendirmeResponse
{
    public string Barkod { get; set; } = string.Empty;
    public string IlacAdi { get; set; } = string.Empty;
    public List<string> Uyarilar { get; set; } = [];
}
