/*
 * Sends delete-style requests to the API and unwraps each reply into a typed ApiResponse. Each
 * method takes a (url, action) tuple from YetkiGroupEndpoints, builds the request path, sends it
 * through SendAsync and hands the reply to ReadApiResponseAsync with the expected payload type.
 * The single-record deletes use HTTP DELETE with the identifier as a path segment, while the bulk
 * delete posts a JSON body instead.
 */
using System.Net.Http.Json;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient
{
    /// <summary>
    /// İlacı siler.
    /// </summary>
    public async Task<ApiResponse<bool>> DeleteIlacAsync(int id, CancellationToken cancellationToken = default)
    {
        // Only the base URL from the tuple is used, and the id becomes the final segment, so id 42
        // yields "{url}/42".
        var (url, _) = YetkiGroupEndpoints.Ilaclar.Delete;
        var response = await SendAsync(HttpMethod.Delete, $"{url}/{id}", cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    /// <summary>
    /// Firmadan tavsiye kaldırır.
    /// </summary>
    public async Task<ApiResponse<bool>> DeleteIlacFirmaTavsiyeAsync(int id, CancellationToken cancellationToken = default)
    {
        var (url, _) = YetkiGroupEndpoints.IlacFirmaTavsiye.DeleteTavsiye;
        var response = await SendAsync(HttpMethod.Delete, $"{url}/{id}", cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    /// <summary>
    /// Belirtilen ID'lere sahip ilaç firması tavsiyelerini toplu olarak siler.
    /// </summary>
    public async Task<ApiResponse<int>> BulkDeleteIlacFirmaTavsiyeAsync(IlacFirmaTavsiyeTopluSilRequest request, CancellationToken cancellationToken = default)
    {
        var (url, _) = YetkiGroupEndpoints.IlacFirmaTavsiye.BulkDeleteTavsiye;
        // A null request is replaced by an empty request object, so the body is serialized from an
        // object rather than as a null literal; default JsonSerializer options apply.
        var json = JsonSerializer.Serialize(request ?? new IlacFirmaTavsiyeTopluSilRequest());
        var httpContent = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
        // POST is used here, with the serialized request carried in the body rather than in the
        // path.
        var response = await SendAsync(HttpMethod.Post, url, cancellationToken, httpContent);
        return await ReadApiResponseAsync<int>(response, cancellationToken);
    }

    /// <summary>
    /// Lisans siparişine ait belgeyi siler ve güncel sipariş detayını döner.
    /// </summary>
    public async Task<ApiResponse<LisansHavaleSiparisDetailResponse>> DeleteLisansSiparisBelgeAsync(int id, CancellationToken cancellationToken = default)
    {
        // Unlike the other deletes, the tuple's second element is appended after the id, so id 7
        // yields "{url}/7/{action}".
        var (url, action) = YetkiGroupEndpoints.Lisans.GateDeleteBelge;
        var response = await SendAsync(HttpMethod.Delete, $"{url}/{id}/{action}", cancellationToken, null);
        return await ReadApiResponseAsync<LisansHavaleSiparisDetailResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Lisans yenileme paketini siler.
    /// </summary>
    public async Task<ApiResponse<bool>> DeleteLisansYenilemePaketAsync(int id, CancellationToken cancellationToken = default)
    {
        var (url, _) = YetkiGroupEndpoints.LisansYenilemePaketleri.Delete;
        var response = await SendAsync(HttpMethod.Delete, $"{url}/{id}", cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    /// <summary>
    /// Belirtilen anahtara ait önbellek kaydını siler.
    /// </summary>
    public async Task<ApiResponse<bool>> DeleteCacheByKeyAsync(string key, CancellationToken cancellationToken = default)
    {
        var (url, _) = YetkiGroupEndpoints.Cache.Delete;
        // The key is escaped into a single path segment, so "a/b" becomes "a%2Fb"; a null key
        // makes Uri.EscapeDataString throw before any request is sent.
        var response = await SendAsync(HttpMethod.Delete, $"{url}/{Uri.EscapeDataString(key)}", cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }
}
