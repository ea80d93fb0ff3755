namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client firmasının veri gönderim ayarları response'u
/// </summary>
public sealed class ClientFirmaVeriGonderimResponse
{
    public int FirmaNo { get; set; }
    public bool VeriGonderebilir { get; set; }
    public int? MinSn { get; set; }
    public int? MaxSn { get; set; }
    public DateTime? ReceteTarihFiltresi { get; set; }
}
