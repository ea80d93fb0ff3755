using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YeniDoganKullanimTurKodu liste için pagination request
/// </summary>
public sealed class YeniDoganKullanimTurListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
}
