using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// User (hasta) için bildirim liste request'i
/// </summary>
public sealed class UserBildirimListeRequest : PaginatedRequest
{
    /// <summary>
    /// Hasta'nın IKEY'i
    /// </summary>
    public string IstemciAnahtar { get; set; } = null!;

    /// <summary>
    /// Filtrelemek için: İlaç adı (kısmi eşleşme)
    /// </summary>
    public string? IlacAdi { get; set; }

    /// <summary>
    /// Filtrelemek için: İl adı (kısmi eşleşme)
    /// </summary>
    public string? IlAdi { get; set; }

    /// <summary>
    /// This does not check IstemciAnahtar or the optional name filters; only the paging values are
    /// tested.
    /// </summary>
    public override bool Validate()
    {
        return base.Validate();
    }
}
