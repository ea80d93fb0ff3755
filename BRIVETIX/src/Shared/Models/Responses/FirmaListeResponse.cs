/*
 * One page of Firma rows through IPaginatedResponse; unlike the Bayi and şube lists, it has no
 * Basarili or Mesaj.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Firma liste response'u
/// </summary>
public sealed class FirmaListeResponse : IPaginatedResponse<FirmaListeResponse.FirmaListeItem>
{
    /// <summary>
    /// Empty by default, so a page with no rows is still enumerable.
    /// </summary>
    public IEnumerable<FirmaListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal firma item
    /// </summary>
    public sealed class FirmaListeItem
    {
        public int Id { get; set; }
        public string FirmaAdi { get; set; } = null!;
        public int? IlNo { get; set; }
        public int? IlceNo { get; set; }
        public string? Telefon { get; set; }
        public string? EPosta { get; set; }
        public bool Aktif { get; set; }
        public bool VeriGonderebilir { get; set; }
        /// <summary>
        /// MinSn and MaxSn are nullable, so either bound may be absent in a row.
        /// </summary>
        public int? MinSn { get; set; }
        public int? MaxSn { get; set; }
    }
}
