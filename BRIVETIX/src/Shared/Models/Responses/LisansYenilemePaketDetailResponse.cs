namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Lisans yenileme paketi detay response'u
/// </summary>
public sealed class LisansYenilemePaketDetailResponse
{
    public int Id { get; set; }
    public string Ad { get; set; } = null!;

    /// <summary>
    /// Paket süresi (ay)
    /// </summary>
    public int SureAy { get; set; }
    public decimal Fiyat { get; set; }
    public bool Aktif { get; set; }
    public string? Aciklama { get; set; }
}
