namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Dashboard özet response'u
/// Kayıtlı verilerden hesaplanan sayıları içerir
/// </summary>
public sealed class DashboardOzetResponse
{
    public int FirmaSayisi { get; set; }
    public int IstemciSayisi { get; set; }
    public int BayiSayisi { get; set; }
    public int KullaniciSayisi { get; set; }
    public int AktifLisansSayisi { get; set; }
}
