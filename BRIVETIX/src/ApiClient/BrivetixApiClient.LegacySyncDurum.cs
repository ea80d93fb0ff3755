/*
 * Reads the legacy sync table catalog and the sync status with authenticated GETs. Declaring the
 * class sealed here seals every part of BrivetixApiClient, because modifiers on partial parts
 * combine.
 */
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
        // Both calls use the local SendAsync, so the bearer token is attached whenever one is set.
        var response = await SendAsync(HttpMethod.Get, ApiEndpoints.Legacy.SyncStatus, cancellationToken);
        return await ReadApiResponseAsync<LegacySyncStatusResponse>(response, cancellationToken);
    }
}
