using System.Net.Http;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Resources;

namespace BRIVETIX.ApiClient;

public sealed partial class BrivetixApiClient
{
    /// <summary>
    /// Each call sends first, then unwraps the envelope from that same response; the cancellation
    /// token reaches both steps.
    /// </summary>
    public async Task<ApiResponse<List<LegacySyncTableCatalogItemResponse>>> GetLegacyTablesAsync(
        CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, StringTable.CachedString173(), cancellationToken);
        return await ReadApiResponseAsync<List<LegacySyncTableCatalogItemResponse>>(response, cancellationToken);
    }

    public async Task<ApiResponse<LegacySyncStatusResponse>> GetLegacySyncStatusAsync(
        CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, ApiEndpoints.Legacy.SyncStatus, cancellationToken);
        return await ReadApiResponseAsync<LegacySyncStatusResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<LisansHavaleSiparisDetailResponse>> GetLisansSiparisByIdAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // The id is appended straight onto the path prefix with no separator or escaping; an int
        // needs none, and zero or negative ids are sent unchanged.
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString96()}{id}", cancellationToken);
        return await ReadApiResponseAsync<LisansHavaleSiparisDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<LisansHavaleSiparisListeResponse>> GetLisansSiparisListeAsync(
        LisansHavaleSiparisListeRequest? request,
        CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default instance, so the body is always a serialized
        // object and never the JSON literal null.
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new LisansHavaleSiparisListeRequest()),
            Encoding.UTF8,
            StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString174(), cancellationToken, content);
        return await ReadApiResponseAsync<LisansHavaleSiparisListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<LisansYenilemePaketDetailResponse>> GetLisansYenilemePaketByIdAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // Same id-on-prefix rule as the order lookup.
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString98()}{id}", cancellationToken);
        return await ReadApiResponseAsync<LisansYenilemePaketDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<LisansYenilemePaketListeResponse>> GetLisansYenilemePaketListeAsync(
        LisansYenilemePaketListeRequest? request,
        CancellationToken cancellationToken = default)
    {
        // Same rule as the order list: a null request becomes a default instance, and the body
        // uses the same media type string.
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new LisansYenilemePaketListeRequest()),
            Encoding.UTF8,
            StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString175(), cancellationToken, content);
        return await ReadApiResponseAsync<LisansYenilemePaketListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<PermissionCatalogItemResponse>>> GetPermissionCatalogAsync(
        CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, StringTable.CachedString176(), cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<PermissionCatalogItemResponse>>(response, cancellationToken);
    }

    public async Task<ApiResponse<RecetePanelDetailResponse>> GetRecetePanelByIdAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // Same id-on-prefix rule as the order and package lookups.
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString177()}{id}", cancellationToken);
        return await ReadApiResponseAsync<RecetePanelDetailResponse>(response, cancellationToken);
    }
}
