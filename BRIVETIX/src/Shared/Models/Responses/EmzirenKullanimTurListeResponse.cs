using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// EmzirenKullanimTurKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class EmzirenKullanimTurListeResponse : IPaginatedResponse<EmzirenKullanimTurListeResponse.EmzirenKullanimTurTurListeItem>
{
    /// <summary>
    /// Items defaults to empty, so an empty page reads as zero items rather than null.
    /// </summary>
    public IEnumerable<EmzirenKullanimTurTurListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal EmzirenKullanimTurKodu item
    /// </summary>
    public sealed class EmzirenKullanimTurTurListeItem
    {
        /// <summary>
        /// Id is the int used in the path by the by-id, update and delete calls for this table.
        /// </summary>
        public int Id { get; set; }
        public string EmzirenKullanimTurKodu { get; set; } = null!;
        public string Turu { get; set; } = null!;
    }
}
