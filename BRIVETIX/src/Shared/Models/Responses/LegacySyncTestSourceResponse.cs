namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Eski (legacy) veri kaynağı bağlantı testi response'u
/// </summary>
public sealed class LegacySyncTestSourceResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }
    public int TabloSayisi { get; set; }
}
