using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Bayi liste için pagination request'i
/// </summary>
public sealed class BayiListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
    public int? IlNo { get; set; }
}
