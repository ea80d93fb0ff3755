namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Kullanıcı giriş response'u
/// Erişim token'ı, kullanıcı bilgisi ve yetki anahtarlarını içerir
/// </summary>
public sealed class LoginResponse
{
    /// <summary>
    /// Bearer token (SetBearerToken ile kullanılır)
    /// </summary>
    public string Token { get; set; } = null!;
    public int UserId { get; set; }
    public string Username { get; set; } = null!;
    public string? AdSoyad { get; set; }

    /// <summary>
    /// Kullanıcının yetki anahtarları
    /// </summary>
    public List<string> Permissions { get; set; } = [];
}
