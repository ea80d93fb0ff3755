namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Redis key silme response'u
/// </summary>
public sealed class RedisPatternSilResponse
{
    public int SilinenSayisi { get; set; }
}
