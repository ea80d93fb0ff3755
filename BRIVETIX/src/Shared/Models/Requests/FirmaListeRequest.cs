using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Firma liste için pagination request'i
/// </summary>
public sealed class FirmaListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
    public int? IlNo { get; set; }
}
