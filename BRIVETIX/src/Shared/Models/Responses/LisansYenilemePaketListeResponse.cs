/*
 * One page of Lisans renewal packages through IPaginatedResponse, each with a length in months and
 * a price.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Lisans yenileme paketleri liste response'u
/// </summary>
public sealed class LisansYenilemePaketListeResponse : IPaginatedResponse<LisansYenilemePaketListeResponse.LisansYenilemePaketListeItem>
{
    /// <summary>
    /// Empty by default, so an empty page needs no null check.
    /// </summary>
    public IEnumerable<LisansYenilemePaketListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal lisans yenileme paketi item
    /// </summary>
    public sealed class LisansYenilemePaketListeItem
    {
        public int Id { get; set; }
        public string Ad { get; set; } = null!;
        /// <summary>
        /// Length in whole months; for example, 12 is a one-year package.
        /// </summary>
        public int SureAy { get; set; }
        public decimal Fiyat { get; set; }
        public bool Aktif { get; set; }
    }
}
