namespace BRIVETIX.Shared.Permissions;

/// <summary>
/// Numeric levels are explicit so stored permission kinds remain stable.
/// </summary>
public enum PermissionUiKind
{
    /// <summary>Sayfa / MenuUI</summary>
    Page = 0,
    /// <summary>İşlev adımı — <c>MenuUIEylem</c></summary>
    Action = 1,
    /// <summary>Buton — <c>MenuUIEylemKomut</c></summary>
    Button = 2
}
