using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Duyurular liste response'u
/// </summary>
public sealed class DuyurularListeResponse : IPaginatedResponse<DuyurularListeResponse.DuyurularListeItem>
{
    public IEnumerable<DuyurularListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal duyuru item'ı
    /// </summary>
    public sealed class DuyurularListeItem
    {
        /// <summary>
        /// Duyuru kimliği (detay sorgusu için)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Duyuru başlığı
        /// </summary>
        public string Baslik { get; set; } = null!;

        /// <summary>
        /// Yayın tarihi
        /// </summary>
        public DateTime? YayinTarihi { get; set; }

        /// <summary>
        /// Aktif mi
        /// </summary>
        public bool Aktif { get; set; }
    }
}
