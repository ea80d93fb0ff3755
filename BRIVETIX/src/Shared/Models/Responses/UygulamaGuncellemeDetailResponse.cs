namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Uygulama güncelleme paketi detay response'u
/// </summary>
public sealed class UygulamaGuncellemeDetailResponse
{
    public int Id { get; set; }
    public string Surum { get; set; } = null!;
    public string Kanal { get; set; } = null!;
    public string Platform { get; set; } = null!;
    public string Arch { get; set; } = null!;
    public string? Aciklama { get; set; }
    public bool Zorunlu { get; set; }
    public bool Aktif { get; set; }

    /// <summary>
    /// Paket dosyası yüklendiğinde dolar
    /// </summary>
    public string? DosyaAdi { get; set; }
    public long? DosyaBoyutu { get; set; }

    /// <summary>
    /// Zip kontrolünde yüklenen zip içinde bulunan girdilerin adları
    /// </summary>
    public List<string> ZipIcerik { get; set; } = [];
}
