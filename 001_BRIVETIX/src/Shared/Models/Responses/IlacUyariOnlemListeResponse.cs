using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç uyarı ve önlem liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacUyariOnlemListeResponse : IPaginatedResponse<IlacUyariOnlemListeResponse.IlacUyariOnlemListeItem>
{
    public IEnumerable<IlacUyariOnlemListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal İlaç uyarı ve önlem item
    /// </summary>
    public sealed class IlacUyariOnlemListeItem
    {
        public int Id { get; set; }
        public string IlacKodu { get; set; } = null!;
        public string? Aciklama { get; set; }
    }
}
