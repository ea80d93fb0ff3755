namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Varsayılan ayar senkronizasyonu response'u
/// </summary>
public sealed class SyncAyarDefaultsResponse
{
    public int EklenenSayisi { get; set; }
}
