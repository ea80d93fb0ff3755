namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Vademecum hesap oluşturma hata tiplerine göre firma sayıları response'u
/// </summary>
public sealed class VademecumHesapYonetimiHataTipiGruplariResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    public List<HataTipiGrupItem> Gruplar { get; set; } = [];

    /// <summary>
    /// Bir hata tipi ve o tipteki firma sayısı
    /// </summary>
    public sealed class HataTipiGrupItem
    {
        public string HataTipi { get; set; } = null!;
        public int Sayi { get; set; }
    }
}
