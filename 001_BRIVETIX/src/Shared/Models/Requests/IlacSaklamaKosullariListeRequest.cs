using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç saklama koşulları liste için pagination request
/// </summary>
public sealed class IlacSaklamaKosullariListeRequest : PaginatedRequest
{
    public string? Search { get; set; }
}
