namespace BRIVETIX.Shared.Models.Responses.Pagination;

/// <summary>
/// Sayfalı liste yanıtı: kayıtlar ve sayfa bilgisi.
/// </summary>
public interface IPaginatedResponse<T>
{
    IEnumerable<T> Items { get; set; }
    int CurrentPage { get; set; }
    int TotalPages { get; set; }
    int PageSize { get; set; }
    int TotalCount { get; set; }
}
