namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Kullanıcının tek bir yetkisi
/// </summary>
public sealed class UserPermissionItem
{
    public string PermissionKey { get; set; } = null!;
    public bool Granted { get; set; }
}
