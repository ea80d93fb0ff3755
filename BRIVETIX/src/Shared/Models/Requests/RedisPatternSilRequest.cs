namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Pattern'e uyan Redis key'lerini silme request'i
/// </summary>
public sealed class RedisPatternSilRequest
{
    public string Pattern { get; set; } = null!;
}
