namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Eğitim videosu kaydetme/güncelleme request'i
/// </summary>
public sealed class SaveEgitimVideoRequest
{
    /// <summary>
    /// Video başlığı
    /// </summary>
    public string Baslik { get; set; } = string.Empty;

    /// <summary>
    /// Video adresi
    /// </summary>
    public string VideoUrl { get; set; } = string.Empty;

    /// <summary>
    /// Açıklama
    /// </summary>
    public string? Aciklama { get; set; }

    /// <summary>
    /// Sıralamadaki yeri
    /// </summary>
    public int Sira { get; set; }

    /// <summary>
    /// Aktif mi
    /// </summary>
    public bool Aktif { get; set; }
}
