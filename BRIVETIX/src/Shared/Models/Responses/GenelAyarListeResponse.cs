using BRIVETIX.Shared.GenelAyar;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Genel ayar listesi response'u (tüm kategoriler)
/// </summary>
public sealed class GenelAyarListeResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }
    public List<GenelAyarItem> Ayarlar { get; set; } = [];

    /// <summary>
    /// Tek bir genel ayar
    /// </summary>
    public sealed class GenelAyarItem
    {
        public int Id { get; set; }
        public string SistemAdi { get; set; } = null!;
        public string? Deger { get; set; }
        public GenelAyarTur Tur { get; set; }
        public string? Kategori { get; set; }
    }
}
