using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient
{
    private async Task<ApiResponse<EgitimVideoDetailResponse>> CreateEgitimVideoAsync(
        SaveEgitimVideoRequest request,
        CancellationToken cancellationToken = default)
    {
        // A null request becomes a default one, so an object body is always posted.
        SaveEgitimVideoRequest body = request ?? new SaveEgitimVideoRequest();
        // Unlike the other null-guarded create calls, this one serializes with JsonOptions.
        var content = new StringContent(JsonSerializer.Serialize(body, BrivetixApiClient.JsonOptions), Encoding.UTF8, Resources.StringTable.CachedString19());
        HttpResponseMessage response = await SendAsync(HttpMethod.Post, Resources.StringTable.CachedString73(), cancellationToken, content);
        return await ReadApiResponseAsync<EgitimVideoDetailResponse>(response, cancellationToken);
    }
}
