using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// RafOmru liste için pagination request
/// </summary>
public sealed class RafOmruListeRequest : PaginatedRequest
{
    /// <summary>
    /// This filter is an int number, unlike the string code filters of the other tables; null sends
    /// no filter value.
    /// </summary>
    public int? IlacNo { get; set; }

    /// <summary>
    /// This adds no rule of its own; it only repeats the base paging check.
    /// </summary>
    public override bool Validate()
    {
        return base.Validate();
    }
}
