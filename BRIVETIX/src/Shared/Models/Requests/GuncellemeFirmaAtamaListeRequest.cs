using BRIVETIX.Shared.Models.Requests.Pagination;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Güncellemeye atanan / atanabilecek firmalar liste request'i
/// </summary>
public sealed class GuncellemeFirmaAtamaListeRequest : PaginatedRequest
{
    /// <summary>
    /// Başlıkta görüntülenen değer filtresi
    /// </summary>
    public string? BaslikGoruntulemeDegeri { get; set; }

    /// <summary>
    /// Serbest filtre metni
    /// </summary>
    public string? Filter { get; set; }
}
