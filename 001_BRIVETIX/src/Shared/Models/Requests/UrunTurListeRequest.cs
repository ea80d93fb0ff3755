using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Ürün türü liste için pagination request
/// </summary>
public sealed class UrunTurListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
}
