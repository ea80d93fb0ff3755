using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Emanet liste response'u
/// </summary>
public sealed class EmanetListeResponse : IPaginatedResponse<EmanetListeResponse.EmanetListeItem>
{
    public IEnumerable<EmanetListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal emanet item'ı
    /// </summary>
    public sealed class EmanetListeItem
    {
        /// <summary>
        /// Emanet kimliği (detay sorgusu için)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// İlacın barkodu
        /// </summary>
        public string Barkod { get; set; } = null!;

        /// <summary>
        /// İlacın adı
        /// </summary>
        public string IlacAdi { get; set; } = null!;

        /// <summary>
        /// Emanet verilen adet
        /// </summary>
        public int Adet { get; set; }

        /// <summary>
        /// Emaneti alan firma numarası
        /// </summary>
        public int AliciFirmaNo { get; set; }
    }
}
