using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Firma lisans liste için pagination request'i
/// </summary>
public sealed class FirmaLisansListeRequest : PaginatedRequest
{
    public int? FirmaNo { get; set; }
}
