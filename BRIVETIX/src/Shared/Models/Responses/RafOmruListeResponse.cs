using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// RafOmru liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class RafOmruListeResponse : IPaginatedResponse<RafOmruListeResponse.RafOmruListeItem>
{
    /// <summary>
    /// Items defaults to empty. This table has only a list call in the client, with no by-id,
    /// create, update or delete.
    /// </summary>
    public IEnumerable<RafOmruListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal RafOmru item
    /// </summary>
    public sealed class RafOmruListeItem
    {
        public int Id { get; set; }
        public string IlacKodu { get; set; } = null!;
        public string? Uretici { get; set; }
        /// <summary>
        /// PiyasayaArzTarihi is a string, not a date, so any parsing or ordering by it is left to
        /// the caller. KayitTarihi, by contrast, is a typed DateTimeOffset.
        /// </summary>
        public string? PiyasayaArzTarihi { get; set; }
        public DateTimeOffset? KayitTarihi { get; set; }
    }
}
