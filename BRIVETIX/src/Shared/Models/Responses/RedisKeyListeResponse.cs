using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Redis key liste response'u
/// </summary>
public sealed class RedisKeyListeResponse : IPaginatedResponse<RedisKeyListeResponse.RedisKeyListeItem>
{
    public IEnumerable<RedisKeyListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal Redis key item (key, kimlik olarak kullanılır)
    /// </summary>
    public sealed class RedisKeyListeItem
    {
        public string Key { get; set; } = null!;
        public string? Tur { get; set; }

        /// <summary>
        /// Kalan süre (saniye); süresizse null
        /// </summary>
        public long? TtlSaniye { get; set; }
    }
}
