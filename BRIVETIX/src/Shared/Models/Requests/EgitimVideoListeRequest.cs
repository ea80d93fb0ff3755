using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Eğitim videoları liste için pagination request
/// </summary>
public sealed class EgitimVideoListeRequest : PaginatedRequest
{
    /// <summary>
    /// Serbest metin araması (başlık, açıklama)
    /// </summary>
    public string? Search { get; set; }
}
