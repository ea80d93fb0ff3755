namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Manuel Vademecum gönderimi için firma listesi ve seçilen reçeteleri gönderme request'i
/// </summary>
public sealed class FirmaManuelVademecumFirmalarRequest
{
    public int FirmaNo { get; set; }
    public int? IlNo { get; set; }
    public int? IlceNo { get; set; }
    public string? Search { get; set; }
    public int Page { get; set; }
    public int PageSize { get; set; }
    public IReadOnlyList<int> ReceteNoListesi { get; set; } = [];
}
