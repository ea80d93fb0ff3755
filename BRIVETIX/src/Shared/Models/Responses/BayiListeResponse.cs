/*
 * One page of Bayi rows, shaped by IPaginatedResponse so that paging code can treat it like the
 * other list responses; it also carries its own Basarili and Mesaj.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Bayi liste response'u
/// </summary>
public sealed class BayiListeResponse : IPaginatedResponse<BayiListeResponse.BayiListeItem>
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    /// <summary>
    /// Starts empty rather than null, so a response with no rows can still be enumerated.
    /// </summary>
    public IEnumerable<BayiListeItem> Items { get; set; } = [];
    /// <summary>
    /// These four values are set by whoever builds the page; the class derives none of them from
    /// Items.
    /// </summary>
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal bayi item
    /// </summary>
    public sealed class BayiListeItem
    {
        public int Id { get; set; }
        public string BayiAdi { get; set; } = null!;
        public int? IlNo { get; set; }
        public string? Telefon { get; set; }
        public string? EPosta { get; set; }
        public bool Aktif { get; set; }
        public bool VeriGonderebilir { get; set; }
        public int? MinSn { get; set; }
        public int? MaxSn { get; set; }
        public DateTime? BilgilendirmeAktarTarihi { get; set; }
    }
}
