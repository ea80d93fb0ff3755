namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Legacy senkronizasyon deneme (dry run) request'i
/// </summary>
public sealed class LegacySyncDryRunRequest
{
    public List<string> Tablolar { get; set; } = [];
}
