namespace BRIVETIX.Shared.Models.Requests.Pagination;

public abstract class PaginatedRequest
{
    /// <summary>
    /// Paging is 1-based with a default of 10 rows, so an untouched request asks for the first ten
    /// rows.
    /// </summary>
    public int CurrentPage { get; set; } = 1;
    public int PageSize { get; set; } = 10;
    /// <summary>
    /// The sort string is sent to the server as it stands; this client does not parse or check it.
    /// </summary>
    public string? SortBy { get; set; } // örn: "SubeAdi:asc,id:desc"

    /// <summary>
    /// Validate only requires both values to be positive. It sets no upper limit, so a PageSize
    /// such as 100000 passes. No client call invokes it before sending.
    /// </summary>
    public virtual bool Validate()
    {
        return CurrentPage > 0 && PageSize > 0;
    }
}
