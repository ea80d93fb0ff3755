using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç-ilaç etkileşimi liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacIlacEtkilesimiListeResponse : IPaginatedResponse<IlacIlacEtkilesimiListeResponse.IlacIlacEtkilesimiListeItem>
{
    public IEnumerable<IlacIlacEtkilesimiListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal İlaç-ilaç etkileşimi item
    /// </summary>
    public sealed class IlacIlacEtkilesimiListeItem
    {
        public int Id { get; set; }
        public string IlacKodu { get; set; } = null!;
        public string? EtkilesenIlacKodu { get; set; }
        public string? Aciklama { get; set; }
    }
}
