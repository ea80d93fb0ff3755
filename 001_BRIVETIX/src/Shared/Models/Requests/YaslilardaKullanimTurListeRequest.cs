using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YaslilardaKullanimTurKodu liste için pagination request
/// </summary>
public sealed class YaslilardaKullanimTurListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
}
