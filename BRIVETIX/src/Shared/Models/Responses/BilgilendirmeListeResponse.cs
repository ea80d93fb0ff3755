using BRIVETIX.Shared.Bilgilendirme;
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Bilgilendirme liste response'u
/// </summary>
public sealed class BilgilendirmeListeResponse : IPaginatedResponse<BilgilendirmeListeResponse.BilgilendirmeListeItem>
{
    public IEnumerable<BilgilendirmeListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal bilgilendirme item'ı
    /// </summary>
    public sealed class BilgilendirmeListeItem
    {
        /// <summary>
        /// Bilgilendirme kimliği (detay sorgusu için)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Bilgilendirme başlığı
        /// </summary>
        public string Baslik { get; set; } = null!;

        /// <summary>
        /// Kapsam (Genel/Firma/Istemci)
        /// </summary>
        public BilgilendirmeKapsam Kapsam { get; set; }

        /// <summary>
        /// Tür (Bilgi/Uyari/Kritik)
        /// </summary>
        public BilgilendirmeTur Tur { get; set; }

        /// <summary>
        /// Hedef firma numarası (Firma kapsamında)
        /// </summary>
        public int? FirmaNo { get; set; }

        /// <summary>
        /// Hedef istemci numarası (Istemci kapsamında)
        /// </summary>
        public int? IstemciNo { get; set; }

        /// <summary>
        /// Okundu mu
        /// </summary>
        public bool Okundu { get; set; }
    }
}
