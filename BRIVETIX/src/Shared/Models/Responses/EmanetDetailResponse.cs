namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Emanet detay response'u
/// </summary>
public sealed class EmanetDetailResponse
{
    /// <summary>
    /// Emanet kimliği
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Emaneti veren istemcinin anahtarı
    /// </summary>
    public string? IstemciAnahtar { get; set; }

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

    /// <summary>
    /// Açıklama
    /// </summary>
    public string? Aciklama { get; set; }
}
