using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Lisans yenileme paketleri liste request'i
/// </summary>
public sealed class LisansYenilemePaketListeRequest : PaginatedRequest
{
    /// <summary>
    /// Serbest metin araması (paket adı)
    /// </summary>
    public string? Search { get; set; }
}
