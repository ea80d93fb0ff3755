using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// CocuklardaKullanimTurKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class CocuklardaKullanimTurTurListeResponse : IPaginatedResponse<CocuklardaKullanimTurTurListeResponse.CocuklardaKullanimTurTurListeItem>
{
    /// <summary>
    /// Items defaults to empty, so an empty page with no Items in the payload reads as zero items
    /// rather than null.
    /// </summary>
    public IEnumerable<CocuklardaKullanimTurTurListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal CocuklardaKullanimTurKodu item
    /// </summary>
    public sealed class CocuklardaKullanimTurTurListeItem
    {
        /// <summary>
        /// Id is the int passed to the by-id, update and delete calls for this code table.
        /// </summary>
        public int Id { get; set; }
        public string CocuklardaKullanimTurKodu { get; set; } = null!;
        public string Turu { get; set; } = null!;
    }
}
