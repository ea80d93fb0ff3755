using BRIVETIX.Shared.Permissions;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Yetki kataloğu elemanı
/// </summary>
public sealed class PermissionCatalogItemResponse
{
    public string Key { get; set; } = null!;

    /// <summary>
    /// Görünen ad
    /// </summary>
    public string Ad { get; set; } = null!;
    public string? Grup { get; set; }
    public PermissionUiKind Kind { get; set; }
}
