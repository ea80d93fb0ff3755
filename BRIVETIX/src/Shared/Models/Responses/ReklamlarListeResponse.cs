using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Reklamlar liste response'u
/// </summary>
public sealed class ReklamlarListeResponse : IPaginatedResponse<ReklamlarListeResponse.ReklamlarListeItem>
{
    public IEnumerable<ReklamlarListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal reklam item'ı
    /// </summary>
    public sealed class ReklamlarListeItem
    {
        /// <summary>
        /// Reklam kimliği (detay sorgusu için)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Reklam başlığı
        /// </summary>
        public string Baslik { get; set; } = null!;

        /// <summary>
        /// Reklam görselinin adresi
        /// </summary>
        public string? ResimUrl { get; set; }

        /// <summary>
        /// Yayın başlangıç tarihi
        /// </summary>
        public DateTime? BaslangicTarihi { get; set; }

        /// <summary>
        /// Yayın bitiş tarihi
        /// </summary>
        public DateTime? BitisTarihi { get; set; }

        /// <summary>
        /// Aktif mi
        /// </summary>
        public bool Aktif { get; set; }
    }
}
