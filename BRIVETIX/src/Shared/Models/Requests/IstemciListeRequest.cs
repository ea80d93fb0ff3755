using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İstemci liste için pagination request'i
/// </summary>
public sealed class IstemciListeRequest : PaginatedRequest
{
    public int? FirmaNo { get; set; }
    public string? Search { get; set; }
}
