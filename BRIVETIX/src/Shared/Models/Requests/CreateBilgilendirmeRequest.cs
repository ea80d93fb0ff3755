using BRIVETIX.Shared.Bilgilendirme;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Bilgilendirme oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateBilgilendirmeRequest
{
    /// <summary>
    /// Bilgilendirme başlığı
    /// </summary>
    public string Baslik { get; set; } = string.Empty;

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
}
