using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// YetiskinlerdeKullanimTurKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class YetiskinlerdeKullanimTurListeResponse : IPaginatedResponse<YetiskinlerdeKullanimTurListeResponse.YetiskinlerdeKullanimTurListeItem>
{
    public IEnumerable<YetiskinlerdeKullanimTurListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal YetiskinlerdeKullanimTurKodu item
    /// </summary>
    public sealed class YetiskinlerdeKullanimTurListeItem
    {
        public int Id { get; set; }
        public string YetiskinlerdeKullanimTurKodu { get; set; } = null!;
        public string Turu { get; set; } = null!;
    }
}
