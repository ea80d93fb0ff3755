using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// ATC liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class AtcListeResponse : IPaginatedResponse<AtcListeResponse.AtcListeItem>
{
    /// <summary>
    /// Items starts as an empty sequence, so a response built in code never holds null here; a JSON
    /// payload that sends null explicitly can still set it to null.
    /// </summary>
    public IEnumerable<AtcListeItem> Items { get; set; } = [];
    /// <summary>
    /// The paging values are copied from the server reply as they are; this type adds no rule tying
    /// TotalPages to TotalCount and PageSize.
    /// </summary>
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal ATC item
    /// </summary>
    public sealed class AtcListeItem
    {
        /// <summary>
        /// ATC kaydının numarası (GetAtcByIdAsync, UpdateAtcAsync, DeleteAtcAsync bunu alır)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// ATC kodu (liste ID'si olarak kullanılır)
        /// </summary>
        public string AtcKod { get; set; } = null!;
        
        /// <summary>
        /// İlaç adı (Prospektus'tan geliyor)
        /// </summary>
        public string IlacAdi { get; set; } = null!;
        
        /// <summary>
        /// ATC ana kategorisi açıklaması (ilk 3 karakter)
        /// </summary>
        public string KategoriAciklama { get; set; } = null!;
    }
}
