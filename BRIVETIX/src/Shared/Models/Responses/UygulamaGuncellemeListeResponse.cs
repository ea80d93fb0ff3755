/*
 * One page of application update packages through IPaginatedResponse, each row naming its Surum,
 * Kanal, Platform and Arch.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Uygulama güncelleme paketleri liste response'u
/// </summary>
public sealed class UygulamaGuncellemeListeResponse : IPaginatedResponse<UygulamaGuncellemeListeResponse.UygulamaGuncellemeListeItem>
{
    /// <summary>
    /// Empty by default, so an empty page needs no null check.
    /// </summary>
    public IEnumerable<UygulamaGuncellemeListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal güncelleme paketi item
    /// </summary>
    public sealed class UygulamaGuncellemeListeItem
    {
        public int Id { get; set; }
        public string Surum { get; set; } = null!;
        public string Kanal { get; set; } = null!;
        public string Platform { get; set; } = null!;
        public string Arch { get; set; } = null!;
        /// <summary>
        /// Zorunlu and Aktif are independent flags on each package row.
        /// </summary>
        public bool Zorunlu { get; set; }
        public bool Aktif { get; set; }
        /// <summary>
        /// Nullable, so a package row may have no DosyaAdi.
        /// </summary>
        public string? DosyaAdi { get; set; }
    }
}
