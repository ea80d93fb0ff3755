namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Ayar değerlerini toplu kaydetme request'i
/// </summary>
public sealed class SaveAyarDegerleriRequest
{
    public List<AyarDegerItem> Ayarlar { get; set; } = [];

    /// <summary>
    /// Kaydedilecek tek ayar değeri
    /// </summary>
    public sealed class AyarDegerItem
    {
        public string Anahtar { get; set; } = null!;
        public string? Deger { get; set; }
    }
}
