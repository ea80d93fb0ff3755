/*
 * Shared plumbing for every BrivetixApiClient call: route builders, one JSON option set, senders
 * with or without the bearer token, typed GET/POST/PUT shortcuts and a multipart upload. Each
 * shortcut sends first and then passes that same HttpResponseMessage to ReadApiResponseAsync.
 * Sending and unwrapping therefore always happen in that order, with one cancellation token.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using BRIVETIX.Shared.Models;

namespace BRIVETIX.ApiClient;

/// <summary>
/// İstemcinin ortak gönderme ve okuma yardımcıları. Yanıtların tümü
/// <see cref="ReadApiResponseAsync{T}"/> ile okunur.
/// </summary>
public partial class BrivetixApiClient
{
    private const string ApiBasePath = "/api";

    /// <summary>
    /// Web defaults mean camelCase names and case-insensitive reading. _jsonOptions refers to this
    /// same instance, not a copy.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);
    private static readonly JsonSerializerOptions _jsonOptions = JsonOptions;

    private HttpClient GetHttpClient() => _httpClient;

    /// <summary>
    /// For example, 7 gives api/users/7 and null gives api/users. BuildRoleUrl follows the same
    /// pattern; both paths are relative to the HttpClient base address.
    /// </summary>
    private static string BuildUserUrl(int? userId = null) => userId is null ? "api/users" : $"api/users/{userId}";

    private static string BuildRoleUrl(int? roleId = null) => roleId is null ? "api/roles" : $"api/roles/{roleId}";

    /// <summary>İsteğin dolu basit alanlarını sorgu dizesine yazar (<c>path?Alan=değer&amp;...</c>).</summary>
    private static string BuildCrudListUrl(string path, object? request)
    {
        if (request == null)
            return path;
        // request.GetType() makes the runtime type's properties count, and JsonOptions applies
        // camelCase before nulls, objects and arrays are dropped. For example, { Sayfa = 2, Ara =
        // "a b", Liste = [1] } gives path?sayfa=2&ara=a%20b. When every property is dropped, the
        // result is path? with a trailing question mark.
        var query = JsonSerializer.SerializeToElement(request, request.GetType(), JsonOptions).EnumerateObject()
            .Where(p => p.Value.ValueKind is not (JsonValueKind.Null or JsonValueKind.Object or JsonValueKind.Array))
            .Select(p => $"{p.Name}={Uri.EscapeDataString(p.Value.ToString())}");
        return $"{path}?{string.Join("&", query)}";
    }

    private static bool IsValidJson(string text)
    {
        // Only JsonException counts as invalid JSON; any other exception, such as
        // ArgumentNullException for null text, propagates.
        try
        {
            using var document = JsonDocument.Parse(text);
            return true;
        }
        catch (JsonException)
        {
            return false;
        }
    }

    /// <summary>
    /// Wraps a status and body in a fresh response so they go through the same parsing path as live
    /// replies. It blocks the calling thread until ReadApiResponseAsync finishes.
    /// </summary>
    private static ApiResponse<T> ParseResponse<T>(HttpStatusCode statusCode, string body) =>
        ReadApiResponseAsync<T>(new HttpResponseMessage(statusCode) { Content = new StringContent(body) }, CancellationToken.None).GetAwaiter().GetResult();

    /// <summary>İsteği gönderir; oturum jetonu varsa <c>Bearer</c> olarak ekler.</summary>
    private async Task<HttpResponseMessage> SendRawAsync(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null)
    {
        // Disposing the request also disposes the content, so content passed here cannot be sent
        // again. The response is returned undisposed for the caller to read.
        using var request = new HttpRequestMessage(method, requestUri) { Content = content };
        if (!string.IsNullOrEmpty(_bearerToken))
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _bearerToken);
        return await _httpClient.SendAsync(request, cancellationToken);
    }

    /// <summary>İsteği oturum jetonu olmadan gönderir.</summary>
    private Task<HttpResponseMessage> SendAnonymousAsync(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) =>
        _httpClient.SendAsync(new HttpRequestMessage(method, requestUri) { Content = content }, cancellationToken);

    private async Task<ApiResponse<T>> GetAsync<T>(string url, CancellationToken cancellationToken) =>
        await ReadApiResponseAsync<T>(await SendRawAsync(HttpMethod.Get, url, cancellationToken), cancellationToken);

    /// <summary>
    /// JsonContent serializes the body with JsonOptions when the request is written, not when the
    /// content is created.
    /// </summary>
    private async Task<ApiResponse<TResponse>> PostAsync<TRequest, TResponse>(string url, TRequest body, CancellationToken cancellationToken) =>
        await ReadApiResponseAsync<TResponse>(await SendRawAsync(HttpMethod.Post, url, cancellationToken, JsonContent.Create(body, options: JsonOptions)), cancellationToken);

    private Task<ApiResponse<bool>> PostAsync<TRequest>(string url, TRequest body, CancellationToken cancellationToken) =>
        PostAsync<TRequest, bool>(url, body, cancellationToken);

    private async Task<ApiResponse<TResponse>> PutAsync<TRequest, TResponse>(string url, TRequest body, CancellationToken cancellationToken) =>
        await ReadApiResponseAsync<TResponse>(await SendRawAsync(HttpMethod.Put, url, cancellationToken, JsonContent.Create(body, options: JsonOptions)), cancellationToken);

    /// <summary>
    /// The body is typed as object, but System.Text.Json still serializes the runtime type, so all
    /// of the caller's properties are written.
    /// </summary>
    private Task<ApiResponse<T>> PostWithEnvelopeAsync<T>(string route, object body, CancellationToken cancellationToken) =>
        PostAsync<object, T>(route, body, cancellationToken);

    private async Task<ApiResponse<T>> PostMultipartWithEnvelopeAsync<T>(string route, string fieldName, Stream stream, string fileName, string contentType, CancellationToken cancellationToken)
    {
        // The using disposes the form, and with it the StreamContent and the caller's stream, so
        // that stream cannot be reused after the call. Reading starts at the stream's current
        // position.
        using var form = new MultipartFormDataContent();
        var file = new StreamContent(stream);
        file.Headers.ContentType = new MediaTypeHeaderValue(contentType);
        // fieldName is the form field name of the part, and fileName goes into that part's
        // Content-Disposition.
        form.Add(file, fieldName, fileName);
        return await ReadApiResponseAsync<T>(await SendRawAsync(HttpMethod.Post, route, cancellationToken, form), cancellationToken);
    }
}
