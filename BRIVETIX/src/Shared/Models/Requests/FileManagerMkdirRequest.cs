namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Dosya yöneticisi klasör oluşturma request'i
/// </summary>
public sealed class FileManagerMkdirRequest
{
    public string Scope { get; set; } = string.Empty;
    public string? Path { get; set; }
    public string Ad { get; set; } = string.Empty;
}
