namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Firma veya istemci ayar listesi response'u
/// </summary>
public sealed class AyarListeResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }
    public List<AyarListeItem> Ayarlar { get; set; } = [];

    /// <summary>
    /// Tek ayar satırı
    /// </summary>
    public sealed class AyarListeItem
    {
        public string Anahtar { get; set; } = null!;
        public string? Deger { get; set; }
        public string? Kategori { get; set; }
    }
}
