/*
 * One page of Firma Lisans rows through IPaginatedResponse, with Basarili and Mesaj beside the
 * paging numbers.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Firma lisans liste response'u
/// </summary>
public sealed class FirmaLisansListeResponse : IPaginatedResponse<FirmaLisansListeResponse.FirmaLisansListeItem>
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    /// <summary>
    /// Empty by default, so an empty page enumerates without a null check.
    /// </summary>
    public IEnumerable<FirmaLisansListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal firma lisans item
    /// </summary>
    public sealed class FirmaLisansListeItem
    {
        public int Id { get; set; }
        public int FirmaNo { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime values, so every row has a start date and an end
        /// date.
        /// </summary>
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public bool Aktif { get; set; }
    }
}
