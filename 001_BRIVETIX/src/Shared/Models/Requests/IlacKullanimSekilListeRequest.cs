using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç kullanım şekli liste için pagination request
/// </summary>
public sealed class IlacKullanimSekilListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
}
