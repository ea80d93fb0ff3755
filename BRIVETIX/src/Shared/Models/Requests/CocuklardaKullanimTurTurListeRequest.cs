/*
 * Holds the inherited paging and sort fields plus an optional CocuklardaKullanimTurKodu filter,
 * sent together as the list call's JSON body.
 */
using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// CocuklardaKullanimTurKodu liste için pagination request
/// </summary>
public sealed class CocuklardaKullanimTurTurListeRequest : PaginatedRequest
{
    public string? CocuklardaKullanimTurKodu { get; set; }

    public override bool Validate()
    {
        return base.Validate();
    }
}
