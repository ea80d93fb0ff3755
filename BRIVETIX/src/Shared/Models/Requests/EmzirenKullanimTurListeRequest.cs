/*
 * Carries the inherited paging and sort fields plus an optional EmzirenKullanimTurKodu filter, all
 * posted as the list call's JSON body.
 */
using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// EmzirenKullanimTurKodu liste için pagination request
/// </summary>
public sealed class EmzirenKullanimTurListeRequest : PaginatedRequest
{
    public string? EmzirenKullanimTurKodu { get; set; }

    public override bool Validate()
    {
        return base.Validate();
    }
}
