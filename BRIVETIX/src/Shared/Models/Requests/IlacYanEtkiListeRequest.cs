using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç yan etkisi liste için pagination request
/// </summary>
public sealed class IlacYanEtkiListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
}
