/*
 * Holds one page of firms, each with its number, name and a flag for whether the update is
 * assigned to it, and the page counts that IPaginatedResponse<T> asks for.
 */
using BRIVETIX.Shared.Models.Responses.Pagination;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Güncelleme firma atamaları liste response'u
/// </summary>
public sealed class GuncellemeFirmaAtamaListeResponse : IPaginatedResponse<GuncellemeFirmaAtamaListeResponse.GuncellemeFirmaAtamaListeItem>
{
    /// <summary>
    /// Starts empty, so a page with no rows gives an empty list, not null.
    /// </summary>
    public IEnumerable<GuncellemeFirmaAtamaListeItem> Items { get; set; } = [];
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }

    /// <summary>
    /// Firma ve güncellemenin bu firmaya atanıp atanmadığı
    /// </summary>
    public sealed class GuncellemeFirmaAtamaListeItem
    {
        public int Id { get; set; }
        public int FirmaNo { get; set; }
        public string FirmaAdi { get; set; } = null!;
        public bool Atandi { get; set; }
    }
}
