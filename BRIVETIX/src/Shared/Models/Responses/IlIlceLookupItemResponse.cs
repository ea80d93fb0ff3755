namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İl / ilçe seçeneği
/// </summary>
public sealed class IlIlceLookupItemResponse
{
    public int No { get; set; }
    public string Ad { get; set; } = string.Empty;
}
