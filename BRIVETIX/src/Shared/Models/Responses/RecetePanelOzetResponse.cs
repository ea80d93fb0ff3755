namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Reçete paneli özet response'u (filtreye uyan reçetelerin toplamları)
/// </summary>
public sealed class RecetePanelOzetResponse
{
    public int ReceteSayisi { get; set; }
    public decimal ToplamTutar { get; set; }
    public int FirmaSayisi { get; set; }
}
