using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Reçete paneli liste request'i (il, firma, şube ve tarih filtreli)
/// </summary>
public sealed class RecetePanelListeRequest : PaginatedRequest
{
    public int? IlNo { get; set; }
    public int? FirmaNo { get; set; }
    public int? FirmaSubeNo { get; set; }
    public DateTime? BaslangicTarihi { get; set; }
    public DateTime? BitisTarihi { get; set; }
    public string? Search { get; set; }
}
