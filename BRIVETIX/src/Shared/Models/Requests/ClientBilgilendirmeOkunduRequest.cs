using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client (hekim/eczacı) için bilgilendirme okundu işaretleme request'i
/// </summary>
public sealed class ClientBilgilendirmeOkunduRequest : PaginatedRequest
{
    /// <summary>
    /// İşaretlenecek okundu durumu
    /// </summary>
    public bool OkunduMu { get; set; }

    /// <summary>
    /// This class inherits the paging fields, so CurrentPage, PageSize and SortBy are also
    /// serialized into the mark-as-read request body alongside OkunduMu.
    /// </summary>
    public override bool Validate()
    {
        return base.Validate();
    }
}
