namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Reçete paneli detay response'u (reçete ve ilaçları)
/// </summary>
public sealed class RecetePanelDetailResponse
{
    public int Id { get; set; }
    public string? EReceteNumara { get; set; }
    public int FirmaNo { get; set; }
    public string? FirmaAdi { get; set; }
    public string? HastaAdSoyad { get; set; }
    public DateTime Tarih { get; set; }
    public decimal ToplamTutar { get; set; }
    public List<RecetePanelIlacItem> Ilaclar { get; set; } = [];

    /// <summary>
    /// Reçetedeki bir ilaç satırı
    /// </summary>
    public sealed class RecetePanelIlacItem
    {
        public string Barkod { get; set; } = string.Empty;
        public string IlacAdi { get; set; } = string.Empty;
        public int Adet { get; set; }
    }
}
