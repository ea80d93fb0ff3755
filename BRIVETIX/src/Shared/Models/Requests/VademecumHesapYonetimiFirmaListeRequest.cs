namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Vademecum hesabı olan / olmayan firmalar liste request'i
/// </summary>
public sealed class VademecumHesapYonetimiFirmaListeRequest
{
    public int? IlNo { get; set; }
    public int? IlceNo { get; set; }
    public string? Search { get; set; }
    public int Page { get; set; }
    public int PageSize { get; set; }
}
