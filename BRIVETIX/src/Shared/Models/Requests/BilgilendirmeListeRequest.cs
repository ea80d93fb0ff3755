using BRIVETIX.Shared.Bilgilendirme;
using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Bilgilendirme liste için pagination request
/// </summary>
public sealed class BilgilendirmeListeRequest : PaginatedRequest
{
    /// <summary>
    /// Serbest metin araması (başlık, içerik)
    /// </summary>
    public string? Search { get; set; }

    /// <summary>
    /// Filtrelemek için: kapsam (null ise tümü)
    /// </summary>
    public BilgilendirmeKapsam? Kapsam { get; set; }
}
