using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Reklamlar liste için pagination request
/// </summary>
public sealed class ReklamlarListeRequest : PaginatedRequest
{
    /// <summary>
    /// Serbest metin araması (başlık)
    /// </summary>
    public string? Search { get; set; }
}
