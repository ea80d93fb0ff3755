namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Reklam oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateReklamlarRequest
{
    /// <summary>
    /// Reklam başlığı
    /// </summary>
    public string Baslik { get; set; } = string.Empty;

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
