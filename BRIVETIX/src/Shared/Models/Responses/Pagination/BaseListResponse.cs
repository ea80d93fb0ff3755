namespace BRIVETIX.Shared.Models.Responses.Pagination;

/// <summary>
/// Tüm liste response'ları için ortak base class
/// </summary>
public abstract class BaseListResponse
{
    /// <summary>
    /// The paging fields are plain settable values, so nothing keeps them consistent with each
    /// other; whoever fills them decides whether they agree.
    /// </summary>
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }
    /// <summary>
    /// HasNextPage and HasPreviousPage are stored rather than computed from CurrentPage and
    /// TotalPages, so they can contradict those values if set carelessly.
    /// </summary>
    public bool HasNextPage { get; set; }
    public bool HasPreviousPage { get; set; }
}
