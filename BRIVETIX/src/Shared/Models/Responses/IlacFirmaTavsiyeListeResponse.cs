using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç firma tavsiyesi liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacFirmaTavsiyeListeResponse : IPaginatedResponse<IlacFirmaTavsiyeListeResponse.IlacFirmaTavsiyeListeItem>
{
    public IEnumerable<IlacFirmaTavsiyeListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal İlaç firma tavsiyesi item
    /// </summary>
    public sealed class IlacFirmaTavsiyeListeItem
    {
        public int Id { get; set; }
        public int IlacNo { get; set; }
        public string? IlacAdi { get; set; }
        public int FirmaNo { get; set; }
        public string? FirmaAdi { get; set; }
        public string? Aciklama { get; set; }
    }
}
