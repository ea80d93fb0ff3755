/*
 * Exposes the Redis admin and content-management endpoints of the API as typed async methods on
 * the partial BrivetixApiClient. Each method builds a relative URL and sends one request through
 * the shared _httpClient, either as a plain GET or DELETE or with a JSON body via PostAsJsonAsync
 * or PutAsJsonAsync. It then passes the response to ReadApiResponseAsync with the expected payload
 * type, and that call produces the ApiResponse<T> handed back to the caller. The methods keep no
 * state of their own and need no call order; they share only _httpClient, ApiBasePath and that
 * reading helper. List searches post a request object to an "ara" path, while single records are
 * addressed by an int id in the path.
 */
using System.Net.Http.Json;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

/// <summary>
/// BRIVETIX.Api HTTP istemcisi uygulaması.
/// </summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    #region RedisAdmin API İşlemleri
    /// <summary>
    /// Unlike the rest of this class, the key list, detail and delete paths start with a literal
    /// "/api/redis" instead of ApiBasePath. Changing ApiBasePath therefore does not move these
    /// three calls. Page and pageSize are sent exactly as given, with no range check on the client
    /// side.
    /// </summary>
    public async Task<ApiResponse<RedisKeyListeResponse>> GetRedisKeysAsync(string pattern, int page = 1, int pageSize = 25, bool includeTotal = false, CancellationToken cancellationToken = default)
    {
        // The includeTotal parameter is added only when true, and a bool interpolates as "True".
        // For example, pattern "ab c", page 2, pageSize 25 and includeTotal true yield
        // "/api/redis/keys?pattern=ab%20c&page=2&pageSize=25&includeTotal=True". When it is false,
        // the server sees no includeTotal parameter at all.
        var query = includeTotal ? $"&includeTotal={includeTotal}" : "";
        // The null pattern is turned into an empty string because Uri.EscapeDataString throws
        // ArgumentNullException on null. A null pattern therefore still sends "pattern=" rather
        // than failing before the request.
        using var response = await _httpClient.GetAsync($"/api/redis/keys?pattern={Uri.EscapeDataString(pattern ?? string.Empty)}&page={page}&pageSize={pageSize}{query}", cancellationToken);
        // Every call disposes its HttpResponseMessage via "using" only after ReadApiResponseAsync has
        // finished, so the body must be fully read inside that call.
        return await ReadApiResponseAsync<RedisKeyListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisKeyDetailResponse>> GetRedisKeyDetailAsync(string key, CancellationToken cancellationToken = default)
    {
        // The key is escaped as a single path segment, so a key containing '/' stays one segment
        // ("a/b" becomes "a%2Fb") instead of adding route levels. There is no null fallback here,
        // so a null key throws from EscapeDataString before any request is made.
        using var response = await _httpClient.GetAsync($"/api/redis/keys/{Uri.EscapeDataString(key)}", cancellationToken);
        return await ReadApiResponseAsync<RedisKeyDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteRedisKeyAsync(string key, CancellationToken cancellationToken = default)
    {
        // Uses the same escaped-segment URL as the detail call. The payload is read as a bool
        // instead of a key detail.
        using var response = await _httpClient.DeleteAsync($"/api/redis/keys/{Uri.EscapeDataString(key)}", cancellationToken);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisPatternSilResponse>> RedisPatternSilAsync(RedisPatternSilRequest request, CancellationToken cancellationToken = default)
    {
        // The request object is serialized to JSON as the POST body, so the pattern to delete
        // travels in the body rather than the URL.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/redis/pattern-sil", request, cancellationToken);
        return await ReadApiResponseAsync<RedisPatternSilResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisPatternSilResponse>> RedisTemizlePrefixAsync(CancellationToken cancellationToken = default)
    {
        // Posts an empty anonymous object, which serializes to "{}". The endpoint takes no input,
        // but the call still sends a JSON body.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/redis/temizle", new { }, cancellationToken);
        return await ReadApiResponseAsync<RedisPatternSilResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisPatternSilResponse>> RedisTemizleTumuAsync(CancellationToken cancellationToken = default)
    {
        // Uses the same empty "{}" body as the prefix clear but targets the "temizle-tum" path.
        // Both calls read their result as RedisPatternSilResponse.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/redis/temizle-tum", new { }, cancellationToken);
        return await ReadApiResponseAsync<RedisPatternSilResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisDurumResponse>> RedisCacheDurumAsync(RedisCacheDurumRequest request, CancellationToken cancellationToken = default)
    {
        // The status query is a POST with a request body rather than a GET, so its parameters do
        // not appear in the URL.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/redis/durum", request, cancellationToken);
        return await ReadApiResponseAsync<RedisDurumResponse>(response, cancellationToken);
    }
    #endregion

    #region IlacListesi API İşlemleri
    public async Task<ApiResponse<IlacListeResponse>> GetIlacListeAsync(IlacListeRequest request, CancellationToken cancellationToken = default)
    {
        // The search filter goes in the POST body to "ilaclisteleri/ara". The same pattern is used
        // by the other entity searches below.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/ilaclisteleri/ara", request, cancellationToken);
        return await ReadApiResponseAsync<IlacListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IlacDetailResponse>> GetIlacByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        // The id is interpolated as a plain int with no client-side check, so 0 or a negative
        // value such as -5 is sent as "/ilaclisteleri/-5".
        using var response = await _httpClient.GetAsync($"{ApiBasePath}/ilaclisteleri/{id}", cancellationToken);
        return await ReadApiResponseAsync<IlacDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IlacDetailResponse>> CreateIlacAsync(CreateIlacRequest request, CancellationToken cancellationToken = default)
    {
        // Create returns the detail payload of the stored record, while the matching update below
        // reads only a bool.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/ilaclisteleri", request, cancellationToken);
        return await ReadApiResponseAsync<IlacDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateIlacAsync(int id, CreateIlacRequest request, CancellationToken cancellationToken = default)
    {
        // The update reuses CreateIlacRequest as its PUT body, with the target id carried in the
        // path.
        using var response = await _httpClient.PutAsJsonAsync($"{ApiBasePath}/ilaclisteleri/{id}", request, cancellationToken);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    #endregion

    #region IlacFirmaTavsiyeleri API İşlemleri
    public async Task<ApiResponse<IlacFirmaTavsiyeListeResponse>> GetIlacFirmaTavsiyeListeAsync(IlacFirmaTavsiyeListeRequest request, CancellationToken cancellationToken = default)
    {
        // Searches recommendation records by POSTing the filter object to the "ara" path.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/ilacfirmatavsiyeleri/ara", request, cancellationToken);
        return await ReadApiResponseAsync<IlacFirmaTavsiyeListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IlacFirmaTavsiyeDetailResponse>> GetIlacFirmaTavsiyeByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        // Fetches one recommendation by its int id in the path, reading the detail payload.
        using var response = await _httpClient.GetAsync($"{ApiBasePath}/ilacfirmatavsiyeleri/{id}", cancellationToken);
        return await ReadApiResponseAsync<IlacFirmaTavsiyeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IlacFirmaTavsiyeDetailResponse>> CreateIlacFirmaTavsiyeAsync(CreateIlacFirmaTavsiyeRequest request, CancellationToken cancellationToken = default)
    {
        // POSTs to the collection path, and the result is read as the detail response.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/ilacfirmatavsiyeleri", request, cancellationToken);
        return await ReadApiResponseAsync<IlacFirmaTavsiyeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateIlacFirmaTavsiyeAsync(int id, CreateIlacFirmaTavsiyeRequest request, CancellationToken cancellationToken = default)
    {
        // Sends a PUT with CreateIlacFirmaTavsiyeRequest as the body and reads a bool result.
        using var response = await _httpClient.PutAsJsonAsync($"{ApiBasePath}/ilacfirmatavsiyeleri/{id}", request, cancellationToken);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<int>> DeleteIlacFirmaTavsiyeBulkAsync(IlacFirmaTavsiyeTopluSilRequest request, CancellationToken cancellationToken = default)
    {
        // Bulk delete is a POST to "toplu-sil" rather than an HTTP DELETE, since the selection
        // travels in the request body. Its payload is read as an int.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/ilacfirmatavsiyeleri/toplu-sil", request, cancellationToken);
        return await ReadApiResponseAsync<int>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<int>>> GetIlacFirmaTavsiyeSecimIdsAsync(IlacFirmaTavsiyeSecimIdsRequest request, CancellationToken cancellationToken = default)
    {
        // Posts a selection request and reads a read-only list of int ids as the payload.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/ilacfirmatavsiyeleri/secim-ids", request, cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<int>>(response, cancellationToken);
    }
    #endregion

    #region Emanetler API İşlemleri
    public async Task<ApiResponse<EmanetListeResponse>> GetEmanetListeAsync(EmanetListeRequest request, CancellationToken cancellationToken = default)
    {
        // Only search and fetch-by-id are offered for this entity in this client.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/emanetler/ara", request, cancellationToken);
        return await ReadApiResponseAsync<EmanetListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<EmanetDetailResponse>> GetEmanetByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        // Reads one record's detail by its id in the path.
        using var response = await _httpClient.GetAsync($"{ApiBasePath}/emanetler/{id}", cancellationToken);
        return await ReadApiResponseAsync<EmanetDetailResponse>(response, cancellationToken);
    }
    #endregion

    #region Reklamlar API İşlemleri
    public async Task<ApiResponse<ReklamlarListeResponse>> GetReklamlarListeAsync(ReklamlarListeRequest request, CancellationToken cancellationToken = default)
    {
        // Posts the filter to "reklamlar/ara" and reads the list response.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/reklamlar/ara", request, cancellationToken);
        return await ReadApiResponseAsync<ReklamlarListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ReklamlarDetailResponse>> GetReklamlarByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        // Fetches one record's detail by its int id in the path.
        using var response = await _httpClient.GetAsync($"{ApiBasePath}/reklamlar/{id}", cancellationToken);
        return await ReadApiResponseAsync<ReklamlarDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ReklamlarDetailResponse>> CreateReklamlarAsync(CreateReklamlarRequest request, CancellationToken cancellationToken = default)
    {
        // Create returns the created record's detail payload.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/reklamlar", request, cancellationToken);
        return await ReadApiResponseAsync<ReklamlarDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateReklamlarAsync(int id, CreateReklamlarRequest request, CancellationToken cancellationToken = default)
    {
        // Update sends a PUT with the create-request type as its body and reads only a bool.
        using var response = await _httpClient.PutAsJsonAsync($"{ApiBasePath}/reklamlar/{id}", request, cancellationToken);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteReklamlarAsync(int id, CancellationToken cancellationToken = default)
    {
        // Deletes by id with an HTTP DELETE, so no body is sent and the result is read as a bool.
        using var response = await _httpClient.DeleteAsync($"{ApiBasePath}/reklamlar/{id}", cancellationToken);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }
    #endregion

    #region Duyurular API İşlemleri
    public async Task<ApiResponse<DuyurularListeResponse>> GetDuyurularListeAsync(DuyurularListeRequest request, CancellationToken cancellationToken = default)
    {
        // Posts the filter object to "duyurular/ara" for the list response.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/duyurular/ara", request, cancellationToken);
        return await ReadApiResponseAsync<DuyurularListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<DuyurularDetailResponse>> GetDuyurularByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        // Fetches one record's detail by its int id in the path.
        using var response = await _httpClient.GetAsync($"{ApiBasePath}/duyurular/{id}", cancellationToken);
        return await ReadApiResponseAsync<DuyurularDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<DuyurularDetailResponse>> CreateDuyurularAsync(CreateDuyurularRequest request, CancellationToken cancellationToken = default)
    {
        // Create returns the detail payload of the new record.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/duyurular", request, cancellationToken);
        return await ReadApiResponseAsync<DuyurularDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateDuyurularAsync(int id, CreateDuyurularRequest request, CancellationToken cancellationToken = default)
    {
        // Sends a PUT with the create-request body and reads a bool result.
        using var response = await _httpClient.PutAsJsonAsync($"{ApiBasePath}/duyurular/{id}", request, cancellationToken);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteDuyurularAsync(int id, CancellationToken cancellationToken = default)
    {
        // Deletes by id in the path and reads a bool.
        using var response = await _httpClient.DeleteAsync($"{ApiBasePath}/duyurular/{id}", cancellationToken);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }
    #endregion

    #region Bilgilendirme API İşlemleri
    public async Task<ApiResponse<BilgilendirmeListeResponse>> GetBilgilendirmeListeAsync(BilgilendirmeListeRequest request, CancellationToken cancellationToken = default)
    {
        // Posts the filter to "bilgilendirmeler/ara" for the list response.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/bilgilendirmeler/ara", request, cancellationToken);
        return await ReadApiResponseAsync<BilgilendirmeListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<BilgilendirmeDetailResponse>> GetBilgilendirmeByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        // Fetches one record by its int id in the path.
        using var response = await _httpClient.GetAsync($"{ApiBasePath}/bilgilendirmeler/{id}", cancellationToken);
        return await ReadApiResponseAsync<BilgilendirmeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<BilgilendirmeDetailResponse>> CreateBilgilendirmeAsync(CreateBilgilendirmeRequest request, CancellationToken cancellationToken = default)
    {
        // Create returns the detail payload of the new record.
        using var response = await _httpClient.PostAsJsonAsync($"{ApiBasePath}/bilgilendirmeler", request, cancellationToken);
        return await ReadApiResponseAsync<BilgilendirmeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<BilgilendirmeDetailResponse>> UpdateBilgilendirmeAsync(int id, CreateBilgilendirmeRequest request, CancellationToken cancellationToken = default)
    {
        // Unlike the other updates in this client, this one reads the full detail response instead
        // of a bool. Callers get the record back after the PUT.
        using var response = await _httpClient.PutAsJsonAsync($"{ApiBasePath}/bilgilendirmeler/{id}", request, cancellationToken);
        return await ReadApiResponseAsync<BilgilendirmeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteBilgilendirmeAsync(int id, CancellationToken cancellationToken = default)
    {
        // Sends an HTTP DELETE by id and reads a bool.
        using var response = await _httpClient.DeleteAsync($"{ApiBasePath}/bilgilendirmeler/{id}", cancellationToken);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>> GetBilgilendirmeFirmaLookupAsync(string? search, CancellationToken cancellationToken = default)
    {
        // A null, empty or whitespace-only search drops the query string entirely, so the endpoint
        // is called with no filter. Other text is not trimmed: " x " becomes "?search=%20x%20".
        var query = string.IsNullOrWhiteSpace(search) ? string.Empty : $"?search={Uri.EscapeDataString(search)}";
        using var response = await _httpClient.GetAsync($"{ApiBasePath}/bilgilendirmeler/firma-lookup{query}", cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<SelectLookupItemResponse>>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>> GetBilgilendirmeIstemciLookupAsync(string? search, CancellationToken cancellationToken = default)
    {
        // Uses the same query rule as the company lookup (blank search means no query string) but
        // targets the "istemci-lookup" path.
        var query = string.IsNullOrWhiteSpace(search) ? string.Empty : $"?search={Uri.EscapeDataString(search)}";
        using var response = await _httpClient.GetAsync($"{ApiBasePath}/bilgilendirmeler/istemci-lookup{query}", cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<SelectLookupItemResponse>>(response, cancellationToken);
    }
    #endregion
}
