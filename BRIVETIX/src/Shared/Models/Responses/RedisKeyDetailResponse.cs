namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Redis key detay response'u
/// </summary>
public sealed class RedisKeyDetailResponse
{
    public string Key { get; set; } = null!;
    public string? Tur { get; set; }
    public string? Deger { get; set; }

    /// <summary>
    /// Kalan süre (saniye); süresizse null
    /// </summary>
    public long? TtlSaniye { get; set; }
}
