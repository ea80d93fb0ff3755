namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Dosya yöneticisi yeniden adlandırma request'i
/// </summary>
public sealed class FileManagerRenameRequest
{
    public string Scope { get; set; } = string.Empty;
    public string Path { get; set; } = string.Empty;
    public string YeniAd { get; set; } = string.Empty;
}
