using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Uygulama yolu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class UygulamaYoluListeResponse : IPaginatedResponse<UygulamaYoluListeResponse.UygulamaYoluListeItem>
{
    public IEnumerable<UygulamaYoluListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal Uygulama yolu item
    /// </summary>
    public sealed class UygulamaYoluListeItem
    {
        public int Id { get; set; }
        public string Kod { get; set; } = null!;
        public string Ad { get; set; } = null!;
    }
}
