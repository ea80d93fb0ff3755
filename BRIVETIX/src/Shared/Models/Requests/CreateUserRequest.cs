/*
 * Body for creating a user; Username and Password start as null until set, and RoleId is 0 when it
 * is omitted.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Yeni kullanıcı oluşturma request'i
/// </summary>
public sealed class CreateUserRequest
{
    public string Username { get; set; } = null!;
    public string? AdSoyad { get; set; }
    public string? EPosta { get; set; }
    public string Password { get; set; } = null!;
    public int RoleId { get; set; }
    public bool Aktif { get; set; }
}
