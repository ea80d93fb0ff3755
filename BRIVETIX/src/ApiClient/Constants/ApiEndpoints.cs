/*
 * Route constants grouped by resource, with one nested static class per table or area. Paths
 * without a leading slash resolve under the HttpClient base address path, while slash-led ones
 * replace that path. With a base path of /x/, api/v1/Atc ends at /x/api/v1/Atc, but
 * /api/clients/... ends at /api/clients/....
 */
namespace BRIVETIX.ApiClient.Constants;

/// <summary>İlaç tanım tabloları, istemci ve hasta uçları; her tablo <c>Base</c> yolunu taşır.</summary>
public static class ApiEndpoints
{
    public static class Atc { public const string Base = "api/v1/Atc"; }
    public static class CocuklardaKullanimTur { public const string Base = "api/v1/CocuklardaKullanimTur"; }
    public static class DozajTur { public const string Base = "api/v1/DozajTur"; }
    public static class DozAsim { public const string Base = "api/v1/DozAsim"; }
    public static class DozUnutum { public const string Base = "api/v1/DozUnutum"; }
    public static class EmzirenKullanimTur { public const string Base = "api/v1/EmzirenKullanimTur"; }
    public static class FarmasotikSekil { public const string Base = "api/v1/FarmasotikSekil"; }
    public static class GebelikKullanimTur { public const string Base = "api/v1/GebelikKullanimTur"; }
    public static class Hazirlama { public const string Base = "api/v1/Hazirlama"; }
    public static class KullanimTur { public const string Base = "api/v1/KullanimTur"; }
    public static class MakinaArac { public const string Base = "api/v1/MakinaArac"; }
    public static class RafOmru { public const string Base = "api/v1/RafOmru"; }

    /// <summary>
    /// This is the only constant here rooted with a slash, so it ignores any base address path.
    /// </summary>
    public static class Client { public const string Bilgilendirme = "/api/clients/ozluk/bilgilendirmeler"; }
    public static class User { public const string Bildirim = "api/v1/UserBildirim"; }
    /// <summary>
    /// Unlike the others, this path has no api prefix, so it resolves to legacy-sync/status
    /// directly under the base address.
    /// </summary>
    public static class Legacy { public const string SyncStatus = "legacy-sync/status"; }
}
