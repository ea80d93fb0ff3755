namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client reçete özet (liste) satırı
/// </summary>
public sealed class ClientReceteOzetResponse
{
    public int ReceteNo { get; set; }
    public string? EReceteNumara { get; set; }
    public string? HastaAdSoyad { get; set; }
    public DateTime Tarih { get; set; }
    public decimal ToplamTutar { get; set; }
}
