using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// DozajTurKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class DozajTurListeResponse : IPaginatedResponse<DozajTurListeResponse.DozajTurListeItem>
{
    /// <summary>
    /// Items defaults to empty, so an empty page reads as zero items rather than null.
    /// </summary>
    public IEnumerable<DozajTurListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal DozajTurKodu item
    /// </summary>
    public sealed class DozajTurListeItem
    {
        /// <summary>
        /// The int id that the by-id, update and delete calls for this table take.
        /// </summary>
        public int Id { get; set; }
        public string DozajTurKodu { get; set; } = null!;
        public string Turu { get; set; } = null!;
    }
}
