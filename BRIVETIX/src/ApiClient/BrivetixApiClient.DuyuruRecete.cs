/*
 * Turns typed C# calls into HTTP requests and typed results. Each method builds a path from
 * StringTable fragments and, where an endpoint needs one, a JSON body. It passes these with the
 * caller's cancellation token to SendAsync or SendRawAsync, then hands the HTTP response to
 * ReadApiResponseAsync, which yields an ApiResponse of the method's declared type. The methods
 * keep no state between calls and may run in any order.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Resources;


namespace BRIVETIX.ApiClient
{
    public partial class BrivetixApiClient : IBrivetixApiClient
    {
        /// <inheritdoc />
        public async Task<ApiResponse<PermissionsResponse>> GetPermissionsAsync(CancellationToken cancellationToken = default)
        {
            // The null argument means this GET carries no request body.
            var response = await SendAsync(HttpMethod.Get, StringTable.CachedString136(), cancellationToken, null);
            return await ReadApiResponseAsync<PermissionsResponse>(response, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<ApiResponse<IReadOnlyList<ClientLisansYenilemePaketItemResponse>>> GetClientLisansPaketlerAsync(
            ClientLisansPaketlerRequest request,
            CancellationToken cancellationToken = default)
        {
            // The request is serialized with the shared JsonOptions and sent as UTF-8 text, using
            // the media type returned by StringTable.CachedString19.
            var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.CachedString19());
            var response = await SendRawAsync(HttpMethod.Post, StringTable.CachedString131(), cancellationToken, content);
            return await ReadApiResponseAsync<IReadOnlyList<ClientLisansYenilemePaketItemResponse>>(response, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<ApiResponse<DuyurularListeResponse>> GetDuyurularListesiAsync(
            DuyurularListeRequest? request = null,
            CancellationToken cancellationToken = default)
        {
            // A null request is replaced by a new DuyurularListeRequest, so the POST always
            // carries a JSON body.
            var req = request ?? new DuyurularListeRequest();
            // No JsonOptions are passed here, so System.Text.Json default settings decide the
            // property names and formatting of this body.
            var content = new StringContent(JsonSerializer.Serialize(req), Encoding.UTF8, StringTable.CachedString19());
            var response = await SendAsync(HttpMethod.Post, StringTable.CachedString138(), cancellationToken, content);
            return await ReadApiResponseAsync<DuyurularListeResponse>(response, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<ApiResponse<DuyurularDetailResponse>> GetDuyuruDetayAsync(int id, CancellationToken cancellationToken = default)
        {
            // The id is appended straight after the path fragment, so id 42 puts "42" at the end
            // of the fragment.
            var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString87()}{id}", cancellationToken, null);
            return await ReadApiResponseAsync<DuyurularDetailResponse>(response, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<ApiResponse<EgitimVideoDetailResponse>> GetEgitimVideoAsync(int id, CancellationToken cancellationToken = default)
        {
            var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString88()}{id}", cancellationToken, null);
            return await ReadApiResponseAsync<EgitimVideoDetailResponse>(response, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<ApiResponse<IReadOnlyList<ClientReceteOzetResponse>>> GetReceteOzetListesiAsync(
            string istemciAnahtar,
            int take = 50,
            CancellationToken cancellationToken = default)
        {
            // istemciAnahtar is percent-escaped, so "/" becomes %2F and "&" becomes %26 instead of
            // changing the path or query. take is appended as a plain integer and defaults to 50.
            var url = $"{StringTable.CachedString134()}{System.Uri.EscapeDataString(istemciAnahtar)}{StringTable.CachedString135()}{take}";
            var response = await SendRawAsync(HttpMethod.Get, url, cancellationToken, null);
            return await ReadApiResponseAsync<IReadOnlyList<ClientReceteOzetResponse>>(response, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<ApiResponse<ClientReceteDetayResponse>> GetReceteDetayAsync(
            int receteNo,
            string istemciAnahtar,
            CancellationToken cancellationToken = default)
        {
            // receteNo sits between the two fragments, and istemciAnahtar is escaped the same way
            // as in GetReceteOzetListesiAsync.
            var url = $"{StringTable.CachedString132()}{receteNo}{StringTable.CachedString133()}{System.Uri.EscapeDataString(istemciAnahtar)}";
            var response = await SendRawAsync(HttpMethod.Get, url, cancellationToken, null);
            return await ReadApiResponseAsync<ClientReceteDetayResponse>(response, cancellationToken);
        }
    }
}
