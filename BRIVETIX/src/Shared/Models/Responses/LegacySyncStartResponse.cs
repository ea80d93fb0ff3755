namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Legacy senkronizasyon başlatma response'u
/// </summary>
public sealed class LegacySyncStartResponse
{
    public Guid RunId { get; set; }
}
