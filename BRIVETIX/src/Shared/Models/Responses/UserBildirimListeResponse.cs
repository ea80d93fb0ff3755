using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// User (hasta) için bildirim liste response'u
/// </summary>
public sealed class UserBildirimListeResponse : IPaginatedResponse<UserBildirimListeResponse.UserBildirimListeItem>
{
    /// <summary>
    /// Items defaults to empty, so a patient with no reports gets zero items rather than null.
    /// </summary>
    public IEnumerable<UserBildirimListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// User için optimize edilmiş bildirim liste item'ı
    /// </summary>
    public sealed class UserBildirimListeItem
    {
        /// <summary>
        /// Bildirim numarası (detay sorgusu için gerekli)
        /// </summary>
        public int BildirimNo { get; set; }

        /// <summary>
        /// İlacın adı
        /// </summary>
        public string IlacAdi { get; set; } = null!;

        /// <summary>
        /// License code veya efatura
        /// </summary>
        public string? RuhsatNoEFatura { get; set; }

        /// <summary>
        /// Bildirim tarihi
        /// </summary>
        public DateTimeOffset BildirimTarihi { get; set; }

        /// <summary>
        /// Durum numarası (Bildiri tablosundaki DurumNo)
        /// </summary>
        public int? DurumNo { get; set; }
        /// <summary>
        /// DurumAciklama is nullable apart from DurumNo, so one can be present while the other is
        /// missing.
        /// </summary>
        public string? DurumAciklama { get; set; }

        /// <summary>
        /// İl numarası (ApiExcelAktarim il tablosundan)
        /// </summary>
        public int? IlNo { get; set; }

        /// <summary>
        /// İl adı (ApiExcelAktarim il tablosundan join ile)
        /// </summary>
        public string? IlAdi { get; set; }        

        /// <summary>
        /// Sistemdeki total kousage (İlacKullanim*KullanimTurNo veya IlacKullanim*YaygınKullanimSayi toplamı)
        /// </summary>
        public int? TotalKousage { get; set; }
    }
}
