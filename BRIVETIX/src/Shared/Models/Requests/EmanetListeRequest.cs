using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Emanet liste için pagination request
/// </summary>
public sealed class EmanetListeRequest : PaginatedRequest
{
    /// <summary>
    /// Serbest metin araması (barkod, ilaç adı)
    /// </summary>
    public string? Search { get; set; }

    /// <summary>
    /// Filtrelemek için: alıcı firma numarası
    /// </summary>
    public int? FirmaNo { get; set; }
}
