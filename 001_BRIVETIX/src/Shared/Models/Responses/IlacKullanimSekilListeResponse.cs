using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç kullanım şekli liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacKullanimSekilListeResponse : IPaginatedResponse<IlacKullanimSekilListeResponse.IlacKullanimSekilListeItem>
{
    public IEnumerable<IlacKullanimSekilListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal İlaç kullanım şekli item
    /// </summary>
    public sealed class IlacKullanimSekilListeItem
    {
        public int Id { get; set; }
        public string IlacKodu { get; set; } = null!;
        public string? Aciklama { get; set; }
    }
}
