using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Ürün türü liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class UrunTurListeResponse : IPaginatedResponse<UrunTurListeResponse.UrunTurListeItem>
{
    public IEnumerable<UrunTurListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal Ürün türü item
    /// </summary>
    public sealed class UrunTurListeItem
    {
        public int Id { get; set; }
        public string Kod { get; set; } = null!;
        public string Ad { get; set; } = null!;
    }
}
