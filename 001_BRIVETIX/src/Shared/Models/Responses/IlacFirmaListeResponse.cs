using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç firması liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacFirmaListeResponse : IPaginatedResponse<IlacFirmaListeResponse.IlacFirmaListeItem>
{
    public IEnumerable<IlacFirmaListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal İlaç firması item
    /// </summary>
    public sealed class IlacFirmaListeItem
    {
        public int Id { get; set; }
        public string Kod { get; set; } = null!;
        public string FirmaAdi { get; set; } = null!;
    }
}
