namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Reklamlar detay response'u
/// </summary>
public sealed class ReklamlarDetailResponse
{
    /// <summary>
    /// Reklam kimliği
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Reklam başlığı
    /// </summary>
    public string Baslik { get; set; } = null!;

    /// <summary>
    /// Reklam görselinin adresi
    /// </summary>
    public string? ResimUrl { get; set; }

    /// <summary>
    /// Reklama tıklanınca gidilecek adres
    /// </summary>
    public string? HedefUrl { get; set; }

    /// <summary>
    /// Yayın başlangıç tarihi
    /// </summary>
    public DateTime? BaslangicTarihi { get; set; }

    /// <summary>
    /// Yayın bitiş tarihi
    /// </summary>
    public DateTime? BitisTarihi { get; set; }

    /// <summary>
    /// Aktif mi
    /// </summary>
    public bool Aktif { get; set; }
}
