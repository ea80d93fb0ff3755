namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ilaç tarif özelleştirmeleri toplu silme request'i
/// </summary>
public sealed class ClientIlacTarifOzellestirmeTopluSilRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public List<string> Barkodlar { get; set; } = [];
}
