/*
 * Holds the JSON media type and the api/v1 route used for the firm data-send list.
 */
namespace BRIVETIX.ApiClient;

/// <summary>Firma veri gönderim uçları.</summary>
public static class BrivetixApi
{
    public const string JsonContentType = "application/json";
    public const string VeriGonderimPath = "api/v1/FirmaAyarlari/veri-gonderim-liste";
}
