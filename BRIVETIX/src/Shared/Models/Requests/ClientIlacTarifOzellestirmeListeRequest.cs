namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ilaç tarif özelleştirmeleri liste request'i
/// </summary>
public sealed class ClientIlacTarifOzellestirmeListeRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public string? Search { get; set; }
}
