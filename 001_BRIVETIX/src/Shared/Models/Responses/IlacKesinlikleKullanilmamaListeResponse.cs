using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlacın kesinlikle kullanılmaması gereken durum liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacKesinlikleKullanilmamaListeResponse : IPaginatedResponse<IlacKesinlikleKullanilmamaListeResponse.IlacKesinlikleKullanilmamaListeItem>
{
    public IEnumerable<IlacKesinlikleKullanilmamaListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal İlacın kesinlikle kullanılmaması gereken durum item
    /// </summary>
    public sealed class IlacKesinlikleKullanilmamaListeItem
    {
        public int Id { get; set; }
        public string IlacKodu { get; set; } = null!;
        public string? Aciklama { get; set; }
    }
}
