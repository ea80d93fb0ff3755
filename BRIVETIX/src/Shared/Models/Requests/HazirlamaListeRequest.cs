using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// HazirlamaKodu liste için pagination request
/// </summary>
public sealed class HazirlamaListeRequest : PaginatedRequest
{
    /// <summary>
    /// The code filter is optional and travels in the POST body along with the paging fields.
    /// </summary>
    public string? HazirlamaKodu { get; set; }

    /// <summary>
    /// This adds no rule of its own; it only repeats the base paging check.
    /// </summary>
    public override bool Validate()
    {
        return base.Validate();
    }
}
