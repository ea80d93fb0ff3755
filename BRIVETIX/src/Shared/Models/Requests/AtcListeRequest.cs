using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// ATC liste için pagination request
/// </summary>
public sealed class AtcListeRequest : PaginatedRequest
{

    /// <summary>
    /// This adds no rule of its own; it only repeats the base paging check.
    /// </summary>
    public override bool Validate()
    {
        return base.Validate();
    }
}
