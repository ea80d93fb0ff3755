using BRIVETIX.Shared.Bilgilendirme;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Bilgilendirme detay response'u
/// </summary>
public sealed class BilgilendirmeDetailResponse
{
    /// <summary>
    /// Bilgilendirme kimliği
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Bilgilendirme başlığı
    /// </summary>
    public string Baslik { get; set; } = null!;

    /// <summary>
    /// Bilgilendirme içeriği
    /// </summary>
    public string? Icerik { get; set; }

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

    /// <summary>
    /// Okundu işaretlenme tarihi - null ise henüz okunmamış
    /// </summary>
    public DateTime? OkunduTarihi { get; set; }
}
