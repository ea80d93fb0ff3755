using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// DozUnutumKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class DozUnutumListeResponse : IPaginatedResponse<DozUnutumListeResponse.DozUnutumListeItem>
{
    /// <summary>
    /// Items defaults to empty, so an empty page reads as zero items rather than null.
    /// </summary>
    public IEnumerable<DozUnutumListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal DozUnutumKodu item
    /// </summary>
    public sealed class DozUnutumListeItem
    {
        public int Id { get; set; }
        /// <summary>
        /// The property names DozUnutumkodu and DozAsimaciklama are kept exactly as they are,
        /// because JSON binding goes by these names.
        /// </summary>
        public string DozUnutumkodu { get; set; } = null!;
        public string DozAsimaciklama { get; set; } = null!;
    }
}
