namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Manuel Vademecum il / ilçe seçeneği
/// </summary>
public sealed class FirmaManuelVademecumIlceItemResponse
{
    public int No { get; set; }
    public string Ad { get; set; } = string.Empty;
}
