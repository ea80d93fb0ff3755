using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// DozAsimKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class DozAsimListeResponse : IPaginatedResponse<DozAsimListeResponse.DozAsimListeItem>
{
    /// <summary>
    /// Items defaults to empty, so an empty page reads as zero items rather than null.
    /// </summary>
    public IEnumerable<DozAsimListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal DozAsimKodu item
    /// </summary>
    public sealed class DozAsimListeItem
    {
        /// <summary>
        /// Id is the int the by-id, update and delete calls use in the URL path.
        /// </summary>
        public int Id { get; set; }
        public string DozAsimKodu { get; set; } = null!;
        public string DozAsimaciklama { get; set; } = null!;
    }
}
