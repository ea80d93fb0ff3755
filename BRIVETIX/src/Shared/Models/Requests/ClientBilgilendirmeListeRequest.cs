using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client (hekim/eczacı) için bilgilendirme ve duyuru liste request'i
/// </summary>
public sealed class ClientBilgilendirmeListeRequest : PaginatedRequest
{
    /// <summary>
    /// Hasta'nın IKEY'i
    /// </summary>
    public string IstemciAnahtar { get; set; } = null!;

    /// <summary>
    /// This adds no rule of its own; it does not check IstemciAnahtar, even though that property is
    /// declared non-null.
    /// </summary>
    public override bool Validate()
    {
        return base.Validate();
    }
}
