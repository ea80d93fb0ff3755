using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// HazirlamaKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class HazirlamaListeResponse : IPaginatedResponse<HazirlamaListeResponse.HazirlamaListeItem>
{
    /// <summary>
    /// Items defaults to empty, so an empty page reads as zero items rather than null.
    /// </summary>
    public IEnumerable<HazirlamaListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal HazirlamaKodu item
    /// </summary>
    public sealed class HazirlamaListeItem
    {
        /// <summary>
        /// Id is the int used in the path by the by-id, update and delete calls for this table.
        /// </summary>
        public int Id { get; set; }
        public string HazirlamaKodu { get; set; } = null!;
        public string Hazirlama { get; set; } = null!;
    }
}
