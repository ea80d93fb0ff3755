namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// User (hasta) için bildirim detay response'u
/// </summary>
public sealed class UserBildirimDetailResponse
{
    /// <summary>
    /// Bildirim numarası
    /// </summary>
    public int BildirimNo { get; set; }
    public string IlacAdi { get; set; } = null!;
    public string? RuhsatNoEFatura { get; set; }
    /// <summary>
    /// From Etkin onward, the text fields are nullable, so a report with missing reference data
    /// still binds.
    /// </summary>
    public string? Etkin { get; set; }
    public string? Firma { get; set; }
    public string? DozAsimAciklama {  get; set; }
    /// <summary>
    /// BildirimTarihi is not nullable, so a payload without it binds to the default DateTimeOffset
    /// rather than failing.
    /// </summary>
    public DateTimeOffset BildirimTarihi { get; set; }

    /// <summary>
    /// Durum numarası (Bildiri tablosundaki DurumNo)
    /// </summary>
    public int? DurumNo { get; set; }
    /// <summary>
    /// DurumAciklama is nullable apart from DurumNo, so a detail view must handle a number with no
    /// text.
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

    #region HastaKullanim Alanları

    /// <summary>
    /// Yaş-Gün (Yenidoğan)
    /// </summary>
    public int? YasGunYenidogan { get; set; }

    /// <summary>
    /// Yaş-Ay (Bebek)
    /// </summary>
    public int? YasAyBebek { get; set; }

    /// <summary>
    /// Yaş-Yıl (Çocuk)
    /// </summary>
    public int? YasYilCocuk { get; set; }

    /// <summary>
    /// Yaş-Yıl (Erkek Yetişkin)
    /// </summary>
    public int? YasYilErkekYetiskin { get; set; }

    /// <summary>
    /// Yaş-Yıl (Kadın Yetişkin)
    /// </summary>
    public int? YasYilKadinYetiskin { get; set; }

    /// <summary>
    /// Kullanım Tür adı (KullanimTurKodu tablosundan)
    /// </summary>
    public string? KullanimTurAdi { get; set; }

    /// <summary>
    /// Farmasötik Şekil adı
    /// </summary>
    public string? FarmasotikSekilAdi { get; set; }

    /// <summary>
    /// Dumlupinar çalışma durumu
    /// </summary>
    public bool? DumlupinarCalisma { get; set; }

    /// <summary>
    /// Dumlupinar karar metni
    /// </summary>
    public string? DumlupinarKarar { get; set; }

    /// <summary>
    /// Doz/Asım adı
    /// </summary>
    public string? DozAsimAdi { get; set; }

    /// <summary>
    /// Kullanım süresi
    /// </summary>
    public string? KullanimSuresi { get; set; }

    /// <summary>
    /// Kullanım tanımı adı
    /// </summary>
    public string? KullanimTanimAdi { get; set; }

    /// <summary>
    /// Gebelik kullanım tür adı
    /// </summary>
    public string? GebelikKullanimTurAdi { get; set; }

    /// <summary>
    /// ATC kodu
    /// </summary>
    public string? AtcKodu { get; set; }

    /// <summary>
    /// Yaygın kullanım sayı
    /// </summary>
    public int? YaygınKullanimSayi { get; set; }

    /// <summary>
    /// Yaygın kullanım 3 ay sayı
    /// </summary>
    public int? YaygınKullanimSayi1 { get; set; }

    /// <summary>
    /// Yaygın kullanım 6 ay sayı
    /// </summary>
    public int? YaygınKullanimSayi6 { get; set; }

    /// <summary>
    /// Yaygın kullanım 12 ay sayı
    /// </summary>
    public int? YaygınKullanimSayi12 { get; set; }

    #endregion
    #region Tarihlerle Kousage Dağılımı (Bildirim Tarihine Göre)

    /// <summary>
    /// Bildirim tarihinden önceki 0-3 aylık toplam kullanım sayısı (Yenidoğan + Bebek + Çocuk + Yetişkin Erkek + Yetişkin Kadın)
    /// </summary>
    public int? TotalKousageIlkUcAy { get; set; }

    /// <summary>
    /// Bildirim tarihinden önceki 4-6 aylık toplam kullanım sayısı (Yenidoğan + Bebek + Çocuk + Yetişkin Erkek + Yetişkin Kadın)
    /// </summary>
    public int? TotalKousageOrtaUcAy { get; set; }

    /// <summary>
    /// Bildirim tarihinden önceki 1 yıl içindeki toplam kullanım sayısı (Yenidoğan + Bebek + Çocuk + Yetişkin Erkek + Yetişkin Kadın)
    /// </summary>
    public int? TotalKousageSbbucAy { get; set; }

    #endregion

}
