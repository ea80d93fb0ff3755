namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ayar kaydetme / varsayılan senkronizasyon request'i
/// </summary>
public sealed class ClientAyarRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public List<ClientAyarItem> Ayarlar { get; set; } = [];

    /// <summary>
    /// Tek bir ayar (anahtar ve değer)
    /// </summary>
    public sealed class ClientAyarItem
    {
        public string Anahtar { get; set; } = string.Empty;
        public string? Deger { get; set; }
    }
}
