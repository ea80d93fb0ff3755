namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Dosya yöneticisi kapsam (kök klasör) seçeneği
/// </summary>
public sealed class FileManagerScopeItemResponse
{
    public string Key { get; set; } = string.Empty;
    public string Ad { get; set; } = string.Empty;
}
