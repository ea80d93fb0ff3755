using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç liste için pagination request
/// </summary>
public sealed class IlacListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
}
