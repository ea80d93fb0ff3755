using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç firma tavsiyesi liste için pagination request
/// </summary>
public sealed class IlacFirmaTavsiyeListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
    public int? FirmaNo { get; set; }
    public int? IlacNo { get; set; }
}
