/*
 * One user row in a list, with the same fields as UserDetailResponse and no password.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Kullanıcı listesi elemanı
/// </summary>
public sealed class UserListItemResponse
{
    public int Id { get; set; }
    public string Username { get; set; } = null!;
    public string? AdSoyad { get; set; }
    public string? EPosta { get; set; }
    public int RoleId { get; set; }
    public bool Aktif { get; set; }
}
