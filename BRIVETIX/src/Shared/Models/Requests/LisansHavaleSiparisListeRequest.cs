using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Havale ile ödenen lisans siparişleri liste request'i
/// </summary>
public sealed class LisansHavaleSiparisListeRequest : PaginatedRequest
{
    /// <summary>
    /// Filtrelemek için: sipariş durumu (LisansSiparisDurum kodu)
    /// </summary>
    public short? Durum { get; set; }

    /// <summary>
    /// Serbest metin araması
    /// </summary>
    public string? Search { get; set; }
}
