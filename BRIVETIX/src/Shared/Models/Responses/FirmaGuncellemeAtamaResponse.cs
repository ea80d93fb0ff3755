namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Bir güncellemenin bir firmaya ataması
/// </summary>
public sealed class FirmaGuncellemeAtamaResponse
{
    public int FirmaNo { get; set; }
    public string FirmaAdi { get; set; } = null!;
    public int GuncellemeNo { get; set; }
    public DateTime AtamaTarihi { get; set; }
}
