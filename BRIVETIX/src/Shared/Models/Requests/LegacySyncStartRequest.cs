namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Legacy senkronizasyon başlatma request'i
/// </summary>
public sealed class LegacySyncStartRequest
{
    public List<string> Tablolar { get; set; } = [];
}
