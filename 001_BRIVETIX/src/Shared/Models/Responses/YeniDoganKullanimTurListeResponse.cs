using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// YeniDoganKullanimTurKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class YeniDoganKullanimTurListeResponse : IPaginatedResponse<YeniDoganKullanimTurListeResponse.YeniDoganKullanimTurListeItem>
{
    public IEnumerable<YeniDoganKullanimTurListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal YeniDoganKullanimTurKodu item
    /// </summary>
    public sealed class YeniDoganKullanimTurListeItem
    {
        public int Id { get; set; }
        public string YeniDoganKullanimTurKodu { get; set; } = null!;
        public string Turu { get; set; } = null!;
    }
}
