/*
 * Two bodiless POST calls whose replies are unwrapped by ReadApiResponseAsync.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.Extensions.Configuration;
using Resources;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// The reply data is read as object, so callers get untyped data and must inspect it
    /// themselves.
    /// </summary>
    public async Task<ApiResponse<object>> PostWithoutBodyAsync(CancellationToken cancellationToken = default)
    {
        // These POSTs carry no body.
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString233(), cancellationToken, null);
        return await ReadApiResponseAsync<object>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisBaglantiTestResponse>> RedisConnectionTestAsync(CancellationToken cancellationToken = default)
    {
        // Uses the same reply type as RedisBaglantilariTestEtAsync but a different route,
        // CachedString235 instead of CachedString240.
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString235(), cancellationToken, null);
        return await ReadApiResponseAsync<RedisBaglantiTestResponse>(response, cancellationToken);
    }
}
