namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Kullanıcı yetkilerini güncelleme request'i
/// </summary>
public sealed class UpdateUserPermissionsRequest
{
    public List<UserPermissionItem> Permissions { get; set; } = [];
}
