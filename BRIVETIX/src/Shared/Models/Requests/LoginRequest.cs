namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Kullanıcı giriş request'i
/// </summary>
public sealed class LoginRequest
{
    public string Username { get; set; } = null!;
    public string Password { get; set; } = null!;

    /// <summary>
    /// True ise oturum süresi uzatılır
    /// </summary>
    public bool RememberMe { get; set; }
}
