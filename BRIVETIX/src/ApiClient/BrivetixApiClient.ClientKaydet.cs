/*
 * Client-side save, search and connection-test calls. Each call serializes its request with
 * JsonOptions into UTF-8 content and sends it through SendRawAsync or the local SendAsync. The
 * response then goes to ReadApiResponseAsync, which produces the typed ApiResponse. PUT is used
 * for the settings and recipe customization saves; POST is used for prescription save, medicine
 * search and the connection test. The static import of Resources.StringTable lets the route and
 * header strings be called unqualified.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Options;
using static Resources.StringTable;

namespace BRIVETIX.ApiClient
{
    public partial class BrivetixApiClient : IBrivetixApiClient
    {
        /// <summary>
        /// Goes through the local SendAsync rather than SendRawAsync, so its Authorization scheme
        /// comes from CachedString17 instead of the literal used there.
        /// </summary>
        public async Task<ApiResponse<RedisBaglantiTestResponse>> RedisBaglantilariTestEtAsync(CancellationToken cancellationToken = default)
        {
            // This call sends no body, so there is no content to set a media type on.
            var response = await SendAsync(HttpMethod.Post, CachedString240(), cancellationToken);
            return await ReadApiResponseAsync<RedisBaglantiTestResponse>(response, cancellationToken);
        }

        /// <summary>
        /// Shares ClientAyarRequest with ClientAyarIlacBloguKaydetAsync. The two differ only in
        /// route and in reading the reply as bool here versus int there.
        /// </summary>
        public async Task<ApiResponse<bool>> ClientAyarKaydetAsync(
            ClientAyarRequest request,
            CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, CachedString19());
            var response = await SendRawAsync(HttpMethod.Put, CachedString242(), cancellationToken, content);
            return await ReadApiResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> ClientIlacTarifOzellestirmeKaydetAsync(
            ClientIlacTarifOzellestirmeSaveRequest request,
            CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, CachedString19());
            var response = await SendRawAsync(HttpMethod.Put, CachedString243(), cancellationToken, content);
            return await ReadApiResponseAsync<ClientIlacTarifOzellestirmeResponse>(response, cancellationToken);
        }

        public async Task<ApiResponse<int>> ClientAyarIlacBloguKaydetAsync(
            ClientAyarRequest request,
            CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, CachedString19());
            var response = await SendRawAsync(HttpMethod.Put, CachedString244(), cancellationToken, content);
            return await ReadApiResponseAsync<int>(response, cancellationToken);
        }

        public async Task<ApiResponse<ClientReceteKaydetResponse>> ClientReceteKaydetAsync(
            ClientReceteKaydetRequest request,
            CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, CachedString19());
            var response = await SendRawAsync(HttpMethod.Post, CachedString245(), cancellationToken, content);
            return await ReadApiResponseAsync<ClientReceteKaydetResponse>(response, cancellationToken);
        }

        /// <summary>
        /// Search uses POST with a JSON body, so the search criteria travel in the body rather than
        /// in the query string.
        /// </summary>
        public async Task<ApiResponse<ClientIlacAraResponse>> ClientIlacAraAsync(
            ClientIlacAraRequest request,
            CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, CachedString19());
            var response = await SendRawAsync(HttpMethod.Post, CachedString246(), cancellationToken, content);
            return await ReadApiResponseAsync<ClientIlacAraResponse>(response, cancellationToken);
        }

        /// <summary>
        /// Builds one request per call. Null content sends no body, which the bodiless POSTs in
        /// this class rely on.
        /// </summary>
        private async Task<HttpResponseMessage> SendAsync(
            HttpMethod method,
            string requestUri,
            CancellationToken cancellationToken,
            HttpContent? content = null)
        {
            // Disposing the request when this method returns also disposes the content passed in,
            // so a content instance cannot be reused after the call. The response is not disposed
            // here; the caller receives it and owns it.
            using var request = new HttpRequestMessage(method, requestUri)
            {
                Content = content
            };

            // With no token set, the request goes out with no Authorization header at all rather
            // than an empty credential.
            if (!string.IsNullOrEmpty(_bearerToken))
            {
                // The header scheme comes from the CachedString17 table entry, not from a literal,
                // so headers match SendRawAsync only as far as that entry does.
                request.Headers.Authorization = new AuthenticationHeaderValue(CachedString17(), _bearerToken);
            }

            // The token passes straight to HttpClient, which throws an OperationCanceledException
            // when it fires; nothing here catches it.
            return await _httpClient.SendAsync(request, cancellationToken);
        }
    }
}
