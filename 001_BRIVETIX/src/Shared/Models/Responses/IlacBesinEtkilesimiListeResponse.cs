using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç-besin etkileşimi liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacBesinEtkilesimiListeResponse : IPaginatedResponse<IlacBesinEtkilesimiListeResponse.IlacBesinEtkilesimiListeItem>
{
    public IEnumerable<IlacBesinEtkilesimiListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal İlaç-besin etkileşimi item
    /// </summary>
    public sealed class IlacBesinEtkilesimiListeItem
    {
        public int Id { get; set; }
        public string IlacKodu { get; set; } = null!;
        public string? Aciklama { get; set; }
    }
}
