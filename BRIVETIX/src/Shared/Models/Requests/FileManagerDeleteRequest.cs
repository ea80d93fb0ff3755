namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Dosya yöneticisi silme request'i
/// </summary>
public sealed class FileManagerDeleteRequest
{
    public string Scope { get; set; } = string.Empty;
    public List<string> Paths { get; set; } = [];
}
