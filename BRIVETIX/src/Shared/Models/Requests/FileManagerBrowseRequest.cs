namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Dosya yöneticisi klasör içeriği listeleme request'i
/// </summary>
public sealed class FileManagerBrowseRequest
{
    public string Scope { get; set; } = string.Empty;
    public string? Path { get; set; }
}
