/*
 * Exposes a set of server endpoints as typed async calls on the shared client. Each method builds
 * a request path from the string table, sometimes adding a numeric id or an escaped key, and sends
 * it through SendAsync. It then passes the HTTP response to ReadApiResponseAsync, which turns it
 * into an ApiResponse of the expected result type. The two POST calls send their request object as
 * a JSON body, while the GET calls carry their inputs only in the path.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.Shared.Models;
using Microsoft.Extensions.Options;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<RecetePanelOzetResponse>> RecetePanelOzetAsync(BRIVETIX.Shared.Models.Requests.RecetePanelOzetRequest request, CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default-constructed one, so the body is always a
        // serialized object rather than the JSON literal null.
        var json = JsonSerializer.Serialize(request ?? new BRIVETIX.Shared.Models.Requests.RecetePanelOzetRequest());
        // The third StringContent argument is the body's media type, read from the same
        // string-table entry that the list call uses.
        var content = new StringContent(json, Encoding.UTF8, Resources.StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, Resources.StringTable.CachedString183(), cancellationToken, content);
        return await ReadApiResponseAsync<RecetePanelOzetResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RecetePanelListeResponse>> RecetePanelListeAsync(BRIVETIX.Shared.Models.Requests.RecetePanelListeRequest request, CancellationToken cancellationToken = default)
    {
        // Null handling matches the summary call, so a caller may pass null to get the server's
        // default listing.
        var json = JsonSerializer.Serialize(request ?? new BRIVETIX.Shared.Models.Requests.RecetePanelListeRequest());
        var content = new StringContent(json, Encoding.UTF8, Resources.StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, Resources.StringTable.CachedString182(), cancellationToken, content);
        return await ReadApiResponseAsync<RecetePanelListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> RecetePanelFirmalariAsync(int? ilNo = null, CancellationToken cancellationToken = default)
    {
        // With a value, ilNo is appended straight after one prefix: for ilNo 34 the path is that
        // prefix followed by "34". Without a value, a separate string-table path is used as is.
        var path = ilNo.HasValue
            ? $"{Resources.StringTable.CachedString179()}{ilNo.Value}"
            : Resources.StringTable.CachedString178();
        var response = await SendAsync(HttpMethod.Get, path, cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<RecetePanelFiltreItemResponse>>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> RecetePanelSubeleriAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, Resources.StringTable.CachedString180(), cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<RecetePanelFiltreItemResponse>>(response, cancellationToken);
    }

    /// <summary>
    /// The firmaNo is written as plain decimal digits with no separator, so a negative number keeps
    /// its minus sign.
    /// </summary>
    public async Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> RecetePanelSubeleriAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{Resources.StringTable.CachedString184()}{firmaNo}", cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<RecetePanelFiltreItemResponse>>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> RecetePanelOdaNolariAsync(int firmaSubeNo, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{Resources.StringTable.CachedString181()}{firmaSubeNo}", cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<RecetePanelFiltreItemResponse>>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisKeyDetailResponse>> RedisKeyDetailAsync(string key, CancellationToken cancellationToken = default)
    {
        // EscapeDataString percent-encodes characters such as '/', '?' and spaces so the whole key
        // stays in one path segment. A null key throws ArgumentNullException before any request is
        // sent.
        var response = await SendAsync(HttpMethod.Get, $"{Resources.StringTable.bS()}{Uri.EscapeDataString(key)}", cancellationToken);
        return await ReadApiResponseAsync<RedisKeyDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisDurumResponse>> RedisDurumAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, Resources.StringTable.CachedString185(), cancellationToken);
        return await ReadApiResponseAsync<RedisDurumResponse>(response, cancellationToken);
    }
}
