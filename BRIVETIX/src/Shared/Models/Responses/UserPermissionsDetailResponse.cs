using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Kullanıcıya ait yetki detayları response'u
/// </summary>
public sealed class UserPermissionsDetailResponse
{
    public int UserId { get; set; }
    public List<UserPermissionItem> Permissions { get; set; } = [];
}
