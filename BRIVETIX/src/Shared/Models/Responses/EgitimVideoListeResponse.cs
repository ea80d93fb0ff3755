using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Eğitim videoları liste response'u
/// </summary>
public sealed class EgitimVideoListeResponse : IPaginatedResponse<EgitimVideoListeResponse.EgitimVideoListeItem>
{
    public IEnumerable<EgitimVideoListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal eğitim videosu item'ı
    /// </summary>
    public sealed class EgitimVideoListeItem
    {
        /// <summary>
        /// Video kimliği (detay sorgusu için)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Video başlığı
        /// </summary>
        public string Baslik { get; set; } = null!;

        /// <summary>
        /// Video adresi
        /// </summary>
        public string VideoUrl { get; set; } = null!;

        /// <summary>
        /// Sıralamadaki yeri
        /// </summary>
        public int Sira { get; set; }

        /// <summary>
        /// Aktif mi
        /// </summary>
        public bool Aktif { get; set; }
    }
}
