/*
 * Deletes a dealer or a company license by id via HTTP DELETE, reading each reply as a boolean
 * ApiResponse.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Resources;
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<bool>> DeleteDealerAsync(int id, CancellationToken cancellationToken = default)
    {
        // The id is appended with no separator, so id 42 gives the table string followed by "42";
        // no body is sent.
        var response = await SendAsync(HttpMethod.Delete, (StringTable.CachedString84() + id), cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteFirmaLicenseAsync(int id, CancellationToken cancellationToken = default)
    {
        // Same flow as DeleteDealerAsync, with another path prefix.
        var response = await SendAsync(HttpMethod.Delete, (StringTable.CachedString90() + id), cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }
}
