namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç firması oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacFirmaRequest
{
    public string Kod { get; set; } = null!;
    public string FirmaAdi { get; set; } = null!;
}
