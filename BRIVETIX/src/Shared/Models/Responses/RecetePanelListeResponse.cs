/*
 * One page of prescriptions for the panel list through IPaginatedResponse, each row naming its
 * Firma and patient and giving the total.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Reçete paneli liste response'u
/// </summary>
public sealed class RecetePanelListeResponse : IPaginatedResponse<RecetePanelListeResponse.RecetePanelListeItem>
{
    /// <summary>
    /// Empty by default, so a page with no prescriptions enumerates as zero rows.
    /// </summary>
    public IEnumerable<RecetePanelListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Reçete paneli liste item'ı
    /// </summary>
    public sealed class RecetePanelListeItem
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so rows without an EReceteNumara still appear in the list.
        /// </summary>
        public string? EReceteNumara { get; set; }
        public int FirmaNo { get; set; }
        public string? FirmaAdi { get; set; }
        public string? HastaAdSoyad { get; set; }
        public DateTime Tarih { get; set; }
        public decimal ToplamTutar { get; set; }
    }
}
