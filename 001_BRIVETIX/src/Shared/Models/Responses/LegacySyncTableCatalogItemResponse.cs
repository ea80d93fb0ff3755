namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Legacy senkronizasyon tablo kataloğu item'ı
/// </summary>
public sealed class LegacySyncTableCatalogItemResponse
{
    public string Tablo { get; set; } = string.Empty;
    public string? Aciklama { get; set; }
}
