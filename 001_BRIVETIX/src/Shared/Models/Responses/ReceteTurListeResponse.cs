using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Reçete türü liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class ReceteTurListeResponse : IPaginatedResponse<ReceteTurListeResponse.ReceteTurListeItem>
{
    public IEnumerable<ReceteTurListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için optimize edilmiş minimal Reçete türü item
    /// </summary>
    public sealed class ReceteTurListeItem
    {
        public int Id { get; set; }
        public string Kod { get; set; } = null!;
        public string Ad { get; set; } = null!;
    }
}
