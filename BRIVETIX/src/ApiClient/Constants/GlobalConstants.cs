/*
 * Shared media types, multipart field names and route pieces.
 */
namespace BRIVETIX.ApiClient;

/// <summary>Ortak medya türleri, form alan adları ve uç yolları.</summary>
public static class GlobalConstants
{
    public static class MediaType
    {
        public const string Json = "application/json";
        public const string ImageJpeg = "image/jpeg";
    }

    public static class MultipartFormData
    {
        public const string File = "file";
        public const string IstemciAnahtar = "istemciAnahtar";
    }

    /// <summary>
    /// Several entries are fragments rather than full routes: UserPermissionUpdateSuffix,
    /// VerifyUygulamaGuncellemeZip and VerifyLisansHavaleSiparis start with a slash and are
    /// incomplete on their own. At compile time, UygulamaGuncellemeDetail resolves to
    /// api/v1/UygulamaGuncelleme and UserNotificationRead to api/v1/UserBildirim/okunma-durum.
    /// </summary>
    public static class Endpoints
    {
        public const string UserPermissionUpdate = "api/users";
        public const string UserPermissionUpdateSuffix = "/permissions";
        public const string UygulamaGuncellemeDetail = BrivetixApiRoutes.BrivetixIlaclar.UygulamaGuncelleme;
        public const string VerifyUygulamaGuncellemeZip = "/zip-dogrula";
        public const string LisansHavaleSiparisDetail = "/api/lisanshavalesiparisler";
        public const string VerifyLisansHavaleSiparis = "/ekstre-dogrula";
        public const string ClientProfilesUploadPhoto = "api/v1/Client/profil-foto";
        public const string UserNotificationRead = Constants.ApiEndpoints.User.Bildirim + "/okunma-durum";
        /// <summary>
        /// A bare segment with no api prefix and no slash.
        /// </summary>
        public const string ClientLisansYenilemePaketlerRoute = "ClientLisansPaketler";
    }
}
