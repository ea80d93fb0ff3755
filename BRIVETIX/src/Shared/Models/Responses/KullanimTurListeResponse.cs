using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// KullanimTurKodu liste response'u (ApiExcelAktarim veritabanından)
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class KullanimTurListeResponse : IPaginatedResponse<KullanimTurListeResponse.KullanimTurListeItem>
{
    /// <summary>
    /// Items defaults to empty, so an empty page reads as zero items rather than null.
    /// </summary>
    public IEnumerable<KullanimTurListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal KullanimTurKodu item
    /// </summary>
    public sealed class KullanimTurListeItem
    {
        /// <summary>
        /// Id is the int used in the path by the by-id, update and delete calls for this table.
        /// </summary>
        public int Id { get; set; }
        public string KullanimTurKodu { get; set; } = null!;
        public string Turu { get; set; } = null!;
    }
}
