using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// GebelikKullanimTurKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class GebelikKullanimTurListeResponse : IPaginatedResponse<GebelikKullanimTurListeResponse.GebelikKullanimTurListeItem>
{
    /// <summary>
    /// Items defaults to empty, so an empty page reads as zero items rather than null.
    /// </summary>
    public IEnumerable<GebelikKullanimTurListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal GebelikKullanimTurKodu item
    /// </summary>
    public sealed class GebelikKullanimTurListeItem
    {
        /// <summary>
        /// Id is the int used in the path by the by-id, update and delete calls for this table.
        /// </summary>
        public int Id { get; set; }
        public string GebelikKullanimTurKodu { get; set; } = null!;
        public string Turu { get; set; } = null!;
    }
}
