/*
 * One page of şube rows through IPaginatedResponse, each row carrying the FirmaNo of its parent,
 * with Basarili and Mesaj beside the paging numbers.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Firma şube liste response'u
/// </summary>
public sealed class FirmaSubeListeResponse : IPaginatedResponse<FirmaSubeListeResponse.FirmaSubeListeItem>
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    /// <summary>
    /// Empty by default, so a page with no rows still enumerates.
    /// </summary>
    public IEnumerable<FirmaSubeListeItem> Items { get; set; } = [];
    /// <summary>
    /// Set by whoever builds the page; none of the paging numbers is computed from Items.
    /// </summary>
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal firma şube item
    /// </summary>
    public sealed class FirmaSubeListeItem
    {
        public int Id { get; set; }
        public int FirmaNo { get; set; }
        public string SubeAdi { get; set; } = null!;
        public int? IlNo { get; set; }
        public int? IlceNo { get; set; }
        public string? Telefon { get; set; }
        public bool Aktif { get; set; }
    }
}
