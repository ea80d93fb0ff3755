namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ilaç tarif özelleştirmesi getirme request'i
/// </summary>
public sealed class ClientIlacTarifOzellestirmeGetRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public string Barkod { get; set; } = string.Empty;
}
