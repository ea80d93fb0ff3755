namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Duyurular detay response'u
/// </summary>
public sealed class DuyurularDetailResponse
{
    /// <summary>
    /// Duyuru kimliği
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Duyuru başlığı
    /// </summary>
    public string Baslik { get; set; } = null!;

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
