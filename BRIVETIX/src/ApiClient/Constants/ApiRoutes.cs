/*
 * Fixed routes for the panel: health and auth checks, dashboard, permissions, firm CRUD and
 * settings, manual vademecum sending and vademecum account lists. Every route here is relative, so
 * with a base address ending in a slash each one lands under that base. For a base path of /x/,
 * api/ping becomes /x/api/ping.
 */
namespace BRIVETIX.ApiClient;

/// <summary>
/// Panel API yolları. <see cref="BasePath"/> istemcinin kök adresine eklenir; diğer yollar ona
/// göre görelidir, böylece <c>api/v1/...</c> ve <c>/api/...</c> yolları aynı sunucuya çıkar.
/// </summary>
public static class ApiRoutes
{
    public const string BasePath = "/";
    public const string PingPath = "api/ping";
    public const string AuthValidatePath = "api/auth/validate";
    public const string AuthLogoutPath = "api/auth/logout";
    public const string Dashboard = "api/dashboard/ozet";
    public const string PermissionsMe = "api/permissions/me";

    /// <summary>
    /// Firm routes name the action as the last path segment and hold no id placeholder, so these
    /// strings never carry an id themselves.
    /// </summary>
    public const string FirmaListePath = "api/firma/liste";
    public const string FirmaGetByIdPath = "api/firma/detay";
    public const string FirmaCreatePath = "api/firma/olustur";
    public const string FirmaUpdatePath = "api/firma/guncelle";
    public const string FirmaDeletePath = "api/firma/sil";
    public const string FirmaAyarGetPath = "api/firma/ayar";
    public const string FirmaAyarUpdatePath = "api/firma/ayar/guncelle";

    /// <summary>
    /// The manual vademecum group shares the api/firma-manuel-vademecum prefix. The Baslat and
    /// GonderimDurum routes are separate paths under it.
    /// </summary>
    public const string FirmaManuelVademecumIllerPath = "api/firma-manuel-vademecum/iller";
    public const string FirmaManuelVademecumIlcelerPath = "api/firma-manuel-vademecum/ilceler";
    public const string FirmaManuelVademecumFirmalarPath = "api/firma-manuel-vademecum/firmalar";
    public const string FirmaManuelVademecumRecetelerPath = "api/firma-manuel-vademecum/receteler";
    public const string FirmaManuelVademecumBaslatGonderimPath = "api/firma-manuel-vademecum/baslat-gonderim";
    public const string FirmaManuelVademecumBaslatSecilenReceteleriGonderPath = "api/firma-manuel-vademecum/baslat-secilen-receteleri-gonder";
    public const string FirmaManuelVademecumGonderimDurumPath = "api/firma-manuel-vademecum/gonderim-durum";

    /// <summary>
    /// These three sit under api/v1/VademecumHesapYonetimi, unlike the plain api/ routes above, so
    /// the two groups use different route roots.
    /// </summary>
    public const string VademecumHesabiOlmayanlarPath = "api/v1/VademecumHesapYonetimi/hesabi-olmayanlar";
    public const string VademecumHesabiOlanlarPath = "api/v1/VademecumHesapYonetimi/hesabi-olanlar";
    public const string VademecumOlusturulamayanlarPath = "api/v1/VademecumHesapYonetimi/olusturulamayanlar";
}
