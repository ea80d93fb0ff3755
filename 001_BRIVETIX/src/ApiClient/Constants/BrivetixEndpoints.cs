namespace BRIVETIX.ApiClient;

/// <summary>Bayi uçları; liste ve detay, <c>api/v1/Bayi</c> yollarıyla aynıdır.</summary>
public static class BrivetixEndpoints
{
    public const string JsonMediaType = "application/json";
    public const string BayiListe = "api/v1/Bayi/liste";
    public const string BayiDetay = "api/v1/Bayi";
    public const string BayiVeriGonderebilirGuncelle = "api/v1/Bayi/veri-gonderebilir";
    public const string BayiSnAraligiGuncelle = "api/v1/Bayi/sn-araligi";
    public const string BayiBilgilendirmeAktarGuncelle = "api/v1/Bayi/bilgilendirme-aktar";
    public const string BayiBilgilendirmeAktarTopluGuncelle = "api/v1/Bayi/bilgilendirme-aktar/toplu";
    public const string BayiVeriGonderebilirTopluGuncelle = "api/v1/Bayi/veri-gonderebilir/toplu";
    public const string BayiBilgilendirmeDetay = "api/v1/Bayi/bilgilendirme";
    public const string BayiSelectList = "api/v1/Bayi/select-list";
}
