namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Dosya yöneticisi taşıma request'i
/// </summary>
public sealed class FileManagerMoveRequest
{
    public string Scope { get; set; } = string.Empty;
    public string Path { get; set; } = string.Empty;
    public string HedefPath { get; set; } = string.Empty;
}
