namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Firma veri gönderim filtreleme listesi response'u
/// </summary>
public sealed class FirmaVeriGonderimListeResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    public List<FirmaVeriGonderimItem> Firmalar { get; set; } = [];

    /// <summary>
    /// Firma ve veri gönderim ayarları (Id firma Id'sidir)
    /// </summary>
    public sealed class FirmaVeriGonderimItem
    {
        public int Id { get; set; }
        public string FirmaAdi { get; set; } = null!;
        public int? IlNo { get; set; }
        public bool VeriGonderebilir { get; set; }
        public int? MinSn { get; set; }
        public int? MaxSn { get; set; }
        public DateTime? ReceteTarihFiltresi { get; set; }
        public string? LisansDurum { get; set; }
    }
}
