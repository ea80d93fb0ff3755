using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Firma şube liste için pagination request'i
/// </summary>
public sealed class FirmaSubeListeRequest : PaginatedRequest
{
    public int? FirmaNo { get; set; }
    public string? Search { get; set; }
}
