/*
 * Route strings for medicine content, app updates and the desktop client API. Fixed routes are
 * constants. Routes that need an id or query values are static methods that build the string on
 * each call and escape every caller value with Uri.EscapeDataString. Optional query filters share
 * the private Filters helper, which skips blank values.
 */
namespace BRIVETIX.ApiClient;

/// <summary>İlaç, güncelleme ve masaüstü istemci (Client) uçları.</summary>
public static class BrivetixApiRoutes
{
    public const string BodyContentTypeJson = "application/json";
    /// <summary>
    /// These are aliases resolved at compile time: UserBildirimListele equals api/v1/UserBildirim
    /// and GithubVersionsListele equals api/v1/UygulamaGuncelleme/liste.
    /// </summary>
    public const string UserBildirimListele = Constants.ApiEndpoints.User.Bildirim;
    public const string GithubVersionsListele = BrivetixIlaclar.UygulamaGuncellemeListe;

    public static class Brivetix
    {
        public const string IlacUyariOnlem = "api/v1/IlacUyariOnlem";
    }

    public static class BrivetixIlaclar
    {
        public const string IlacYanEtki = "api/v1/IlacYanEtki";
        public const string UygulamaGuncelleme = "api/v1/UygulamaGuncelleme";
        /// <summary>
        /// Built from UygulamaGuncelleme, so changing that constant also moves the list route.
        /// </summary>
        public const string UygulamaGuncellemeListe = UygulamaGuncelleme + "/liste";
        public const string FirmaGuncellemeAta = "api/v1/UygulamaGuncellemeFirmaAtama/ata";
        private const string FirmaAtama = "api/v1/UygulamaGuncellemeFirmaAtama";
        private const string ClientGuncelleme = "api/v1/ClientGuncelleme";

        /// <summary>
        /// Ids are inserted as they are, with no range check. For example, 5 gives
        /// api/v1/UygulamaGuncelleme/5, and UygulamaGuncellemeDosyaUpload(5) gives
        /// api/v1/UygulamaGuncelleme/5/dosya.
        /// </summary>
        public static string UygulamaGuncellemeById(int id) => $"{UygulamaGuncelleme}/{id}";
        public static string UygulamaGuncellemeDosyaUpload(int id) => $"{UygulamaGuncelleme}/{id}/dosya";
        /// <summary>
        /// These three methods use the private FirmaAtama prefix, not the public FirmaGuncellemeAta
        /// route, which already ends in /ata.
        /// </summary>
        public static string GuncellemeAtamaById(int id) => $"{FirmaAtama}/{id}";
        public static string GuncellemeFirmaAtamaListeById(int id) => $"{FirmaAtama}/{id}/liste";
        public static string GuncellemeFirmaAtamaFirmaNolar(int id) => $"{FirmaAtama}/{id}/firma-nolar";

        /// <summary>
        /// Example: key k 1, version 1.2, kanal beta and platform null give
        /// api/v1/ClientGuncelleme/kontrol?istemciAnahtar=k%201&amp;mevcutSurum=1.2&amp;kanal=beta.
        /// A null key or version throws ArgumentNullException from EscapeDataString.
        /// </summary>
        public static string ClientGuncellemeKontrol(string istemciAnahtar, string mevcutSurum, string? kanal, string? platform, string? arch) =>
            $"{ClientGuncelleme}/kontrol?istemciAnahtar={Uri.EscapeDataString(istemciAnahtar)}&mevcutSurum={Uri.EscapeDataString(mevcutSurum)}{Filters(kanal, platform, arch)}";

        public static string ClientGuncellemeIndir(int guncellemeNo, string istemciAnahtar) =>
            $"{ClientGuncelleme}/{guncellemeNo}/indir?istemciAnahtar={Uri.EscapeDataString(istemciAnahtar)}";

        /// <summary>
        /// Filters output starts with &amp;, so TrimStart removes it to follow the question mark.
        /// When every filter is blank, the route ends in a bare question mark.
        /// </summary>
        public static string KurulumSurumler(string? kanal, string? platform, string? arch) =>
            $"{ClientGuncelleme}/kurulum-surumler?{Filters(kanal, platform, arch).TrimStart('&')}";

        /// <summary>
        /// Pairs are kept in kanal, platform, arch order. Null, empty or whitespace values are
        /// dropped, and each kept value is escaped and prefixed with &amp;. With only platform win
        /// and arch x64 set, the result is &amp;platform=win&amp;arch=x64.
        /// </summary>
        private static string Filters(string? kanal, string? platform, string? arch) =>
            string.Concat(new[] { ("kanal", kanal), ("platform", platform), ("arch", arch) }
                .Where(p => !string.IsNullOrWhiteSpace(p.Item2))
                .Select(p => $"&{p.Item1}={Uri.EscapeDataString(p.Item2!)}"));
    }

    public static class BrivetixClient
    {
        /// <summary>
        /// Private prefix shared by every client route below, so all the public constants start
        /// with api/v1/Client.
        /// </summary>
        private const string Client = "api/v1/Client";
        public const string FirmaAyarListe = Client + "/firma-ayar";
        public const string FirmaAyarKaydet = Client + "/firma-ayar/kaydet";
        public const string IstemciAyarListe = Client + "/istemci-ayar";
        public const string IstemciAyarKaydet = Client + "/istemci-ayar/kaydet";
        public const string AyarDefaultsSync = Client + "/ayar-defaults-sync";
        public const string ReceteKaydet = Client + "/recete/kaydet";
        public const string ReceteListe = Client + "/recete/liste";
        public const string FirmaVeriGonderim = Client + "/firma-veri-gonderim";
        public const string IlacAra = Client + "/ilac-ara";
        public const string IlacKullanimBilgi = Client + "/ilac-kullanim-bilgi";
        public const string IlacBilgilendirme = Client + "/ilac-bilgilendirme";
        public const string IlacTarifOzellestirmeGet = Client + "/ilac-tarif-ozellestirme/getir";
        public const string IlacTarifOzellestirmeSave = Client + "/ilac-tarif-ozellestirme/kaydet";
        public const string IlacTarifOzellestirmeDelete = Client + "/ilac-tarif-ozellestirme/sil";
        public const string IlacTarifOzellestirmeListe = Client + "/ilac-tarif-ozellestirme/liste";
        public const string IlacTarifOzellestirmeTopluSil = Client + "/ilac-tarif-ozellestirme/toplu-sil";
        public const string IlacGeriBildirim = Client + "/ilac-geri-bildirim";

        /// <summary>
        /// For example, 42 gives api/v1/Client/recete/42.
        /// </summary>
        public static string ReceteById(int receteNo) => $"{Client}/recete/{receteNo}";
    }
}
