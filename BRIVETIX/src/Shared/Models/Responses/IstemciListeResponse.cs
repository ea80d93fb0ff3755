/*
 * One page of Istemci rows through IPaginatedResponse, with Basarili and Mesaj beside the paging
 * numbers.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İstemci liste response'u
/// </summary>
public sealed class IstemciListeResponse : IPaginatedResponse<IstemciListeResponse.IstemciListeItem>
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    /// <summary>
    /// Empty by default, so an empty page enumerates without a null check.
    /// </summary>
    public IEnumerable<IstemciListeItem> Items { get; set; } = [];
    /// <summary>
    /// Filled in by the producer of the page, not derived from Items.
    /// </summary>
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal istemci item
    /// </summary>
    public sealed class IstemciListeItem
    {
        public int Id { get; set; }
        public int FirmaNo { get; set; }
        public string IstemciAdi { get; set; } = null!;
        public string IstemciAnahtar { get; set; } = null!;
        public bool Aktif { get; set; }
    }
}
