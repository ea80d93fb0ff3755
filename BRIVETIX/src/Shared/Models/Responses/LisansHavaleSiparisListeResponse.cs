/*
 * One page of Lisans havale orders through IPaginatedResponse, each row naming its Firma, package
 * and amount.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Lisans havale siparişleri liste response'u
/// </summary>
public sealed class LisansHavaleSiparisListeResponse : IPaginatedResponse<LisansHavaleSiparisListeResponse.LisansHavaleSiparisListeItem>
{
    /// <summary>
    /// Empty by default, so an empty page enumerates without a null check.
    /// </summary>
    public IEnumerable<LisansHavaleSiparisListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Liste için minimal lisans siparişi item
    /// </summary>
    public sealed class LisansHavaleSiparisListeItem
    {
        public int Id { get; set; }
        public int FirmaNo { get; set; }
        public int PaketNo { get; set; }
        public string PaketAdi { get; set; } = null!;
        public decimal Tutar { get; set; }
        /// <summary>
        /// Durum and OdemeYontemi are raw short codes; this class does not define what the values
        /// mean.
        /// </summary>
        public short Durum { get; set; }
        public short OdemeYontemi { get; set; }
        public DateTime SiparisTarihi { get; set; }
    }
}
