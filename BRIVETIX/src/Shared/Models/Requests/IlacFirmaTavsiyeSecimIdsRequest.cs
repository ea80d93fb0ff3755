namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç firma tavsiyesi seçim id'leri request'i (liste filtreleri, sayfalama yok)
/// </summary>
public sealed class IlacFirmaTavsiyeSecimIdsRequest
{
    public string? Search { get; set; }
    public int? FirmaNo { get; set; }
    public int? IlacNo { get; set; }
}
