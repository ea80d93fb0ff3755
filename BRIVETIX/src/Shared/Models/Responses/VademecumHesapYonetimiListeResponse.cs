/*
 * One page of Firma rows with their Vademecum account state through IPaginatedResponse; HesapVar
 * and the error fields are separate values, so a row can carry both.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Vademecum hesap yönetimi firma liste response'u
/// </summary>
public sealed class VademecumHesapYonetimiListeResponse : IPaginatedResponse<VademecumHesapYonetimiListeResponse.VademecumHesapYonetimiListeItem>
{
    /// <summary>
    /// Empty by default, so an empty page enumerates without a null check.
    /// </summary>
    public IEnumerable<VademecumHesapYonetimiListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Firma ve vademecum hesap durumu (Id firma Id'sidir)
    /// </summary>
    public sealed class VademecumHesapYonetimiListeItem
    {
        public int Id { get; set; }
        public string FirmaAdi { get; set; } = null!;
        public string? IlAdi { get; set; }
        public string? IlceAdi { get; set; }
        /// <summary>
        /// HesapVar is a plain bool, while HataTipi and HataMesaji stay null when no error text is
        /// set.
        /// </summary>
        public bool HesapVar { get; set; }
        public string? HataTipi { get; set; }
        public string? HataMesaji { get; set; }
    }
}
