namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Duyuru oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateDuyurularRequest
{
    /// <summary>
    /// Duyuru başlığı
    /// </summary>
    public string Baslik { get; set; } = string.Empty;

    /// <summary>
    /// Duyuru içeriği
    /// </summary>
    public string? Icerik { get; set; }

    /// <summary>
    /// Yayın tarihi
    /// </summary>
    public DateTime? YayinTarihi { get; set; }

    /// <summary>
    /// Aktif mi
    /// </summary>
    public bool Aktif { get; set; }
}
