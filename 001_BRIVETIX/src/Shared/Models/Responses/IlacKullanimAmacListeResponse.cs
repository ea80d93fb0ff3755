using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç kullanım amacı liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacKullanimAmacListeResponse : IPaginatedResponse<IlacKullanimAmacListeResponse.IlacKullanimAmacListeItem>
{
    public IEnumerable<IlacKullanimAmacListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal İlaç kullanım amacı item
    /// </summary>
    public sealed class IlacKullanimAmacListeItem
    {
        public int Id { get; set; }
        public string IlacKodu { get; set; } = null!;
        public string? Aciklama { get; set; }
    }
}
