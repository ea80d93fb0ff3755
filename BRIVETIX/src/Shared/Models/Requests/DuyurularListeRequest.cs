using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Duyurular liste için pagination request
/// </summary>
public sealed class DuyurularListeRequest : PaginatedRequest
{
    /// <summary>
    /// Serbest metin araması (başlık, içerik)
    /// </summary>
    public string? Search { get; set; }
}
