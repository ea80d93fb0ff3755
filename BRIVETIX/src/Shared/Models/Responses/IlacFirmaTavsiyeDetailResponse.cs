namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç firma tavsiyesi detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacFirmaTavsiyeDetailResponse
{
    public int Id { get; set; }
    public int IlacNo { get; set; }
    public string? IlacAdi { get; set; }
    public int FirmaNo { get; set; }
    public string? FirmaAdi { get; set; }
    public string? Aciklama { get; set; }
}
