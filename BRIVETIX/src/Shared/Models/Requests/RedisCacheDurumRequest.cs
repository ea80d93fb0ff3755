namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Redis cache durum request'i
/// </summary>
public sealed class RedisCacheDurumRequest
{
    public string? Prefix { get; set; }
}
