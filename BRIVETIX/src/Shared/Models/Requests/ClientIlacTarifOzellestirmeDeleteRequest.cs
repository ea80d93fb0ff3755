namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ilaç tarif özelleştirmesi silme request'i
/// </summary>
public sealed class ClientIlacTarifOzellestirmeDeleteRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public string Barkod { get; set; } = string.Empty;
}
