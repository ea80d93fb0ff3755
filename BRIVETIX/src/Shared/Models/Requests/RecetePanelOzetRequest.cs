namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Reçete paneli özet request'i (liste ile aynı filtreler, sayfalamasız)
/// </summary>
public sealed class RecetePanelOzetRequest
{
    public int? IlNo { get; set; }
    public int? FirmaNo { get; set; }
    public int? FirmaSubeNo { get; set; }
    public DateTime? BaslangicTarihi { get; set; }
    public DateTime? BitisTarihi { get; set; }
    public string? Search { get; set; }
}
