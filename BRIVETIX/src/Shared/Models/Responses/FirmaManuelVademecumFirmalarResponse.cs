/*
 * One page of Firma rows for the manual Vademecum view through IPaginatedResponse, each row giving
 * the Il name as text and a ReceteSayisi count.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Manuel Vademecum firma liste response'u
/// </summary>
public sealed class FirmaManuelVademecumFirmalarResponse : IPaginatedResponse<FirmaManuelVademecumFirmalarResponse.FirmaManuelVademecumFirmaItem>
{
    /// <summary>
    /// Empty by default, so an empty page needs no null check.
    /// </summary>
    public IEnumerable<FirmaManuelVademecumFirmaItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Manuel Vademecum firma liste item'ı
    /// </summary>
    public sealed class FirmaManuelVademecumFirmaItem
    {
        public int Id { get; set; }
        public string? FirmaAdi { get; set; }
        public string? IlAdi { get; set; }
        /// <summary>
        /// A plain int, so a Firma with no prescriptions shows 0 rather than null.
        /// </summary>
        public int ReceteSayisi { get; set; }
    }
}
