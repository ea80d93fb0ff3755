/*
 * Dealer routes, all rooted with a leading slash, so they resolve from the host root and ignore
 * any base address path. BayiDetay is just /api/bayiler, the prefix that every other route here
 * shares.
 */
namespace BRIVETIX.ApiClient;

/// <summary>Bayi uçları (zarf biçiminde yanıt veren <c>/api/bayiler</c> yolları).</summary>
public static class BrivetixEndpoints
{
    public const string JsonMediaType = "application/json";
    public const string BayiListe = "/api/bayiler/liste";
    public const string BayiDetay = "/api/bayiler";
    public const string BayiVeriGonderebilirGuncelle = "/api/bayiler/veri-gonderebilir";
    public const string BayiSnAraligiGuncelle = "/api/bayiler/sn-araligi";
    public const string BayiBilgilendirmeAktarGuncelle = "/api/bayiler/bilgilendirme-aktar";
    public const string BayiBilgilendirmeAktarTopluGuncelle = "/api/bayiler/bilgilendirme-aktar/toplu";
    public const string BayiVeriGonderebilirTopluGuncelle = "/api/bayiler/veri-gonderebilir/toplu";
    public const string BayiBilgilendirmeDetay = "/api/bayiler/bilgilendirme";
    public const string BayiSelectList = "/api/bayiler/select-list";
}
