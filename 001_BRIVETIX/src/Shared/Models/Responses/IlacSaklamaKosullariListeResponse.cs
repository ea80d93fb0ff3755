using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç saklama koşulları liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacSaklamaKosullariListeResponse : IPaginatedResponse<IlacSaklamaKosullariListeResponse.IlacSaklamaKosullariListeItem>
{
    public IEnumerable<IlacSaklamaKosullariListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal İlaç saklama koşulları item
    /// </summary>
    public sealed class IlacSaklamaKosullariListeItem
    {
        public int Id { get; set; }
        public string IlacKodu { get; set; } = null!;
        public string? Aciklama { get; set; }
    }
}
