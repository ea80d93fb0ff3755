using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// DozUnutumKodu liste için pagination request
/// </summary>
public sealed class DozUnutumListeRequest : PaginatedRequest
{
    /// <summary>
    /// The filter name DozUnutumkodu must match the server's JSON name, as it is spelled.
    /// </summary>
    public string? DozUnutumkodu { get; set; }

    /// <summary>
    /// This adds no rule of its own; it only repeats the base paging check.
    /// </summary>
    public override bool Validate()
    {
        return base.Validate();
    }
}
