using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Uygulama güncelleme paketleri liste request'i
/// </summary>
public sealed class UygulamaGuncellemeListeRequest : PaginatedRequest
{
    /// <summary>
    /// Serbest metin araması (sürüm, açıklama)
    /// </summary>
    public string? Search { get; set; }

    /// <summary>
    /// Filtrelemek için: yayın kanalı
    /// </summary>
    public string? Kanal { get; set; }

    /// <summary>
    /// Filtrelemek için: platform
    /// </summary>
    public string? Platform { get; set; }
}
