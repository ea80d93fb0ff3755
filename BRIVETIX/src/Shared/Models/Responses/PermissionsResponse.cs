namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Yetki listesi response'u (rol veya mevcut kullanıcı için)
/// </summary>
public sealed class PermissionsResponse
{
    public List<string> Permissions { get; set; } = [];
}
