using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacListeResponse : IPaginatedResponse<IlacListeResponse.IlacListeItem>
{
    public IEnumerable<IlacListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal İlaç item
    /// </summary>
    public sealed class IlacListeItem
    {
        public int Id { get; set; }
        public string Barkod { get; set; } = null!;
        public string IlacAdi { get; set; } = null!;
        public string? AtcKodu { get; set; }
        public string? FirmaAdi { get; set; }
        public bool Aktif { get; set; }
    }
}
