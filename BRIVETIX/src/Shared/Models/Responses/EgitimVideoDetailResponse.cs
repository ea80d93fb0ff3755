namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Eğitim videosu detay response'u
/// </summary>
public sealed class EgitimVideoDetailResponse
{
    /// <summary>
    /// Video kimliği
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Video başlığı
    /// </summary>
    public string Baslik { get; set; } = null!;

    /// <summary>
    /// Video adresi
    /// </summary>
    public string VideoUrl { get; set; } = null!;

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
