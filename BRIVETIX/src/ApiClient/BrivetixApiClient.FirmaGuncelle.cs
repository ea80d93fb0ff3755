/*
 * Each method updates one backend record over HTTP. It serializes the request to JSON as the PUT
 * body, or a freshly constructed default request when the caller passes null. It sends the body
 * through the class's shared SendAsync helper, to a path made of a StringTable prefix followed by
 * the numeric key. The reply is turned into an ApiResponse<bool> by ReadApiResponseAsync. The
 * methods keep no state of their own, so they can be called in any order.
 */
using System.Net.Http.Json;
using System.Net.Http.Headers;
using System.Text.Json;
using Resources;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

/// <summary>
/// Backend API client implementation using HTTP calls
/// </summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Sends the body as a PUT to the StringTable.CachedString89 prefix followed by id. For id 7
    /// the path is that prefix with "7" appended directly, so the prefix must supply any separator.
    /// </summary>
    public async Task<ApiResponse<bool>> CreateFirmaAsync(int id, CreateFirmaRequest? request = null, CancellationToken cancellationToken = default)
    {
        // Falling back to a new CreateFirmaRequest means the body is always a serialized object
        // with default property values, never the JSON literal null. The same content type string,
        // CachedString19, is used by every method here.
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new CreateFirmaRequest()), System.Text.Encoding.UTF8, StringTable.CachedString19());
        // The cancellation token is passed before the content to match SendAsync's parameter
        // order.
        var httpResponse = await SendAsync(HttpMethod.Put, $"{StringTable.CachedString89()}{id}", cancellationToken, content);
        // Decoding of the reply, and any handling of a failure status, is left to
        // ReadApiResponseAsync, which every method here shares.
        return await ReadApiResponseAsync<bool>(httpResponse, cancellationToken);
    }

    public async Task<ApiResponse<bool>> CreateFirmaLisansAsync(int id, CreateFirmaLisansRequest? request = null, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new CreateFirmaLisansRequest()), System.Text.Encoding.UTF8, StringTable.CachedString19());
        var httpResponse = await SendAsync(HttpMethod.Put, $"{StringTable.CachedString90()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(httpResponse, cancellationToken);
    }

    /// <summary>
    /// Same PUT pattern as CreateFirmaAsync, with the CachedString91 prefix.
    /// </summary>
    public async Task<ApiResponse<bool>> CreateFirmaSubeAsync(int id, CreateFirmaSubeRequest? request = null, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new CreateFirmaSubeRequest()), System.Text.Encoding.UTF8, StringTable.CachedString19());
        var httpResponse = await SendAsync(HttpMethod.Put, $"{StringTable.CachedString91()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(httpResponse, cancellationToken);
    }

    public async Task<ApiResponse<bool>> CreateIlacAsync(int id, CreateIlacRequest? request = null, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new CreateIlacRequest()), System.Text.Encoding.UTF8, StringTable.CachedString19());
        var httpResponse = await SendAsync(HttpMethod.Put, $"{StringTable.CachedString92()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(httpResponse, cancellationToken);
    }

    public async Task<ApiResponse<bool>> CreateIlacFirmaTavsiyeAsync(int id, CreateIlacFirmaTavsiyeRequest? request = null, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new CreateIlacFirmaTavsiyeRequest()), System.Text.Encoding.UTF8, StringTable.CachedString19());
        var httpResponse = await SendAsync(HttpMethod.Put, $"{StringTable.CachedString93()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(httpResponse, cancellationToken);
    }

    public async Task<ApiResponse<bool>> CreateIstemciAsync(int id, CreateIstemciRequest? request = null, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new CreateIstemciRequest()), System.Text.Encoding.UTF8, StringTable.CachedString19());
        // The path prefix comes from StringTable.aX rather than a numbered CachedString entry. The
        // path is still that prefix joined directly to id.
        var httpResponse = await SendAsync(HttpMethod.Put, $"{StringTable.aX()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(httpResponse, cancellationToken);
    }

    /// <summary>
    /// Shares the CachedString89 prefix with CreateFirmaAsync but appends the CachedString142
    /// suffix after firmaNo. For firmaNo 3 the path is prefix, then "3", then the suffix.
    /// </summary>
    public async Task<ApiResponse<bool>> SaveAyarDegerleriAsync(int firmaNo, Requests.SaveAyarDegerleriRequest? request = null, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new Requests.SaveAyarDegerleriRequest()), System.Text.Encoding.UTF8, StringTable.CachedString19());
        var httpResponse = await SendAsync(HttpMethod.Put, $"{StringTable.CachedString89()}{firmaNo}{StringTable.CachedString142()}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(httpResponse, cancellationToken);
    }

    public async Task<ApiResponse<bool>> GenelAyarGuncelleAsync(int id, Requests.GenelAyarGuncelleRequest? request = null, CancellationToken cancellationToken = default)
    {
        // Only the fallback request gets No set to id. A caller-supplied request is sent with its
        // own No unchanged, so the URL id and the body No can differ.
        var req = request ?? new Requests.GenelAyarGuncelleRequest { No = id };
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(req), System.Text.Encoding.UTF8, StringTable.CachedString19());
        // Uses the CachedString250 prefix with id appended. The key is sent in the path and may
        // also appear as No in the body.
        var httpResponse = await SendAsync(HttpMethod.Put, $"{StringTable.CachedString250()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(httpResponse, cancellationToken);
    }
}
