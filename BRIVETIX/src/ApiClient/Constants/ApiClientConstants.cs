namespace BRIVETIX.ApiClient;

/// <summary>İstemci sabitleri: API kök yolu ve JSON içerik türü.</summary>
public static class ApiClientConstants
{
    public const string BaseUrl = "/api";
    public const string JsonContentType = "application/json";
}
