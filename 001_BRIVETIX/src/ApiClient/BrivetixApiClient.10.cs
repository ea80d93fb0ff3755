using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Resources;
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Interfaces;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Creates the record by posting the request as JSON serialized with the shared JsonOptions, so
    /// property naming follows the client's other calls.
    /// </summary>
    public async Task<ApiResponse<UygulamaGuncellemeDetailResponse>> CreateUygulamaGuncellemeAsync(
        CreateUygulamaGuncellemeRequest request, CancellationToken cancellationToken = default)
    {
        var httpContent = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, "application/json");
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString83(), cancellationToken, httpContent);
        return await ReadApiResponseAsync<UygulamaGuncellemeDetailResponse>(response, cancellationToken);
    }

    /// <summary>
    /// This delete is a POST that carries the request as a JSON body, unlike the id-only deletes
    /// below, which use the DELETE verb with no body.
    /// </summary>
    public async Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> DeleteClientIlacTarifOzellestirmeAsync(
        ClientIlacTarifOzellestirmeDeleteRequest request, CancellationToken cancellationToken = default)
    {
        var httpContent = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, "application/json");
        // Goes through SendRawAsync rather than SendAsync, the only method here that does; keep
        // that call if the helpers are changed.
        var response = await SendRawAsync(HttpMethod.Post, StringTable.CachedString86(), cancellationToken, httpContent);
        return await ReadApiResponseAsync<ClientIlacTarifOzellestirmeResponse>(response, cancellationToken);
    }

    /// <summary>
    /// The id is concatenated straight onto the path prefix with no separator, so id 42 yields
    /// prefix + "42"; the prefix must already end where the id belongs.
    /// </summary>
    public async Task<ApiResponse<bool>> DeleteDealerAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Delete, (StringTable.CachedString84() + id), cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteBilgilendirmeAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Delete, (StringTable.CachedString85() + id), cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteDuyurularAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Delete, (StringTable.CachedString87() + id), cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteEgitimVideoAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Delete, (StringTable.CachedString88() + id), cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteFirmaAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Delete, (StringTable.CachedString89() + id), cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteFirmaLicenseAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Delete, (StringTable.CachedString90() + id), cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }
}
