using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YetiskinlerdeKullanimTurKodu liste için pagination request
/// </summary>
public sealed class YetiskinlerdeKullanimTurListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
}
