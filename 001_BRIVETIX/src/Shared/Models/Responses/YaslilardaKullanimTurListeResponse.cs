using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// YaslilardaKullanimTurKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class YaslilardaKullanimTurListeResponse : IPaginatedResponse<YaslilardaKullanimTurListeResponse.YaslilardaKullanimTurListeItem>
{
    public IEnumerable<YaslilardaKullanimTurListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal YaslilardaKullanimTurKodu item
    /// </summary>
    public sealed class YaslilardaKullanimTurListeItem
    {
        public int Id { get; set; }
        public string YaslilardaKullanimTurKodu { get; set; } = null!;
        public string Turu { get; set; } = null!;
    }
}
