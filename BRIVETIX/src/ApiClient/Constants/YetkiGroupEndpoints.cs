/*
 * Route and action pairs, grouped by permission group.
 */
namespace BRIVETIX.ApiClient;

/// <summary>Yetki gruplarına göre uçlar: her biri (yol, eylem) ikilisi.</summary>
public static class YetkiGroupEndpoints
{
    /// <summary>
    /// Tuples cannot be const, so each pair is a static readonly field, set before the class is
    /// first used. Url values mix relative api/v1 paths with slash-rooted /api paths, and the two
    /// kinds resolve differently against a base address path.
    /// </summary>
    public static class FirmaSubeler { public static readonly (string Url, string Action) Delete = ("api/v1/FirmaSube", "sil"); }
    public static class Ilaclar { public static readonly (string Url, string Action) Delete = ("/api/ilaclisteleri", "sil"); }
    public static class Istemciler { public static readonly (string Url, string Action) Delete = ("api/v1/Istemci", "sil"); }
    public static class LisansYenilemePaketleri { public static readonly (string Url, string Action) Delete = ("/api/lisansyenilemepaketleri", "sil"); }
    public static class Cache { public static readonly (string Url, string Action) Delete = ("/api/redis/keys", "sil"); }

    public static class IlacFirmaTavsiye
    {
        public static readonly (string Url, string Action) DeleteTavsiye = ("/api/ilacfirmatavsiyeleri", "sil");
        public static readonly (string Url, string Action) BulkDeleteTavsiye = ("/api/ilacfirmatavsiyeleri/toplu-sil", "toplu-sil");
    }

    public static class Lisans
    {
        /// <summary>
        /// Reuses GlobalConstants.Endpoints.LisansHavaleSiparisDetail, so its Url is
        /// /api/lisanshavalesiparisler.
        /// </summary>
        public static readonly (string Url, string Action) GateDeleteBelge = (GlobalConstants.Endpoints.LisansHavaleSiparisDetail, "belge");
    }
}
