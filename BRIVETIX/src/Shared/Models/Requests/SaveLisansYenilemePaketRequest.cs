namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Lisans yenileme paketi kaydetme / güncelleme request'i
/// </summary>
public sealed class SaveLisansYenilemePaketRequest
{
    public string Ad { get; set; } = null!;

    /// <summary>
    /// Paket süresi (ay)
    /// </summary>
    public int SureAy { get; set; }
    public decimal Fiyat { get; set; }
    public bool Aktif { get; set; }
    public string? Aciklama { get; set; }
}
