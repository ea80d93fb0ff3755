/*
 * Serializes a branch-creation request, posts it, and reads the reply as a branch detail response
 * using the class's shared send and read helpers.
 */
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient
{
    private async Task<ApiResponse<FirmaSubeDetailResponse>> CreateFirmaBranchAsync(CreateFirmaSubeRequest request, CancellationToken cancellationToken = default)
    {
        // A null request is serialized as a new empty request object instead of failing.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateFirmaSubeRequest()), Encoding.UTF8, Resources.StringTable.CachedString19());
        // The same cancellation token covers both sending the request and reading the reply.
        return await ReadApiResponseAsync<FirmaSubeDetailResponse>(await SendAsync(HttpMethod.Post, Resources.StringTable.au(), cancellationToken, content), cancellationToken);
    }
}
