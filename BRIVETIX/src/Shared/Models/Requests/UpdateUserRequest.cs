namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Kullanıcı güncelleme request'i
/// </summary>
public sealed class UpdateUserRequest
{
    public string Username { get; set; } = null!;
    public string? AdSoyad { get; set; }
    public string? EPosta { get; set; }

    /// <summary>
    /// Yeni şifre (boş bırakılabilir)
    /// </summary>
    public string? Password { get; set; }
    public int RoleId { get; set; }
    public bool Aktif { get; set; }
}
