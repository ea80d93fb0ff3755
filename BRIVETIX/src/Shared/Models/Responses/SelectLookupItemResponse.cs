namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Seçim listesi için tek seçenek (Id + Ad)
/// </summary>
public sealed class SelectLookupItemResponse
{
    public int Id { get; set; }
    public string Ad { get; set; } = null!;
}
