using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.Extensions.Configuration;
using Resources;

namespace BRIVETIX.ApiClient;

// Lisans.Api yanıt gövdesini standartlaştırır; boş / JSON olmayan gövde için HttpClient barındırma katmanını çökertmez.
public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Every error message built here carries the numeric status code.
    /// </summary>
    private static async Task<ApiResponse<T>> ReadApiResponseAsync<T>(HttpResponseMessage response, CancellationToken cancellationToken)
    {
        var raw = await response.Content.ReadAsStringAsync(cancellationToken);
        // Trim does not remove U+FEFF, so a BOM would make a JSON body fail the first-character
        // check below.
        var text = raw.Trim().TrimStart('\uFEFF');
        // An empty body is a failure even under a 2xx status.
        if (text.Length == 0)
            return new ApiResponse<T>
            {
                Success = false,
                Message = $"{StringTable.CachedString224()}{(int)response.StatusCode}{StringTable.CachedString225()}"
            };

        var first = text[0];
        // Anything not starting with '[' or '{', such as an HTML error page, plain text or a bare
        // JSON scalar, is reported as an error without parsing, with at most 160 characters of the
        // body.
        if (first is not ('[' or '{'))
            return new ApiResponse<T>
            {
                Success = false,
                Message =
                    $"{StringTable.CachedString226()}{(int)response.StatusCode}{StringTable.CachedString227()}{StringTable.CachedString228()}{TrimForLog(text, 160)}"
            };

        try
        {
            var result = ParseApiResponse<T>(text);

            // A failed HTTP status overrides whatever the body says and drops Data, so callers
            // never get data from an error reply. A message sent by the server is kept.
            if (!response.IsSuccessStatusCode)
            {
                result.Success = false;
                result.Data = default;
                if (string.IsNullOrWhiteSpace(result.Message))
                    result.Message = $"{StringTable.CachedString229()}{(int)response.StatusCode}";
            }

            return result;
        }
        catch (JsonException ex)
        {
            // Only JsonException is turned into an error reply here. Other exceptions from parsing
            // still propagate.
            return new ApiResponse<T>
            {
                Success = false,
                Message =
                    $"{StringTable.CachedString230()}{(int)response.StatusCode}{StringTable.CachedString231()}{ex.Message}{StringTable.CachedString232()}{TrimForLog(text, 160)}"
            };
        }
    }

    public async Task<ApiResponse<object>> PostWithoutBodyAsync(CancellationToken cancellationToken = default)
    {
        // These POSTs carry no body.
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString233(), cancellationToken, null);
        return await ReadApiResponseAsync<object>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisBaglantiTestResponse>> RedisConnectionTestAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString235(), cancellationToken, null);
        return await ReadApiResponseAsync<RedisBaglantiTestResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisDurumResponse>> RedisCacheDurumAsync(RedisCacheDurumRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString236(), cancellationToken, content);
        return await ReadApiResponseAsync<RedisDurumResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisPatternSilResponse>> RedisPatternSilAsync(RedisPatternSilRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString237(), cancellationToken, content);
        return await ReadApiResponseAsync<RedisPatternSilResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisPatternSilResponse>> RedisTemizlePrefixAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString238(), cancellationToken, null);
        return await ReadApiResponseAsync<RedisPatternSilResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisPatternSilResponse>> RedisTemizleTumuAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString239(), cancellationToken, null);
        return await ReadApiResponseAsync<RedisPatternSilResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<LisansHavaleSiparisDetailResponse>> ReddetLisansSiparisAsync(int id,
        ReddetLisansHavaleSiparisRequest request,
        CancellationToken cancellationToken = default)
    {
        // A null request is sent as an empty request object rather than as JSON null.
        var body = new StringContent(
            JsonSerializer.Serialize(request ?? new ReddetLisansHavaleSiparisRequest()),
            Encoding.UTF8, StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, $"{StringTable.CachedString96()}{id}{StringTable.CachedString234()}",
            cancellationToken, body);
        return await ReadApiResponseAsync<LisansHavaleSiparisDetailResponse>(response, cancellationToken);
    }
}
