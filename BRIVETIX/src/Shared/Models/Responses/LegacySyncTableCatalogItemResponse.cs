namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Legacy senkronizasyon tablo kataloğu item'ı
/// </summary>
public sealed class LegacySyncTableCatalogItemResponse
{
}
