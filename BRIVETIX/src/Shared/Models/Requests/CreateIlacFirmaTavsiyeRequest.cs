namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç firma tavsiyesi oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacFirmaTavsiyeRequest
{
    public int IlacNo { get; set; }
    public string? IlacAdi { get; set; }
    public int FirmaNo { get; set; }
    public string? FirmaAdi { get; set; }
    public string? Aciklama { get; set; }
}
