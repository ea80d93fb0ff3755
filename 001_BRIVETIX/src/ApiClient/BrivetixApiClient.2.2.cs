using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient
{
    private async Task<ApiResponse<DuyurularDetailResponse>> CreateDuyurularAsync(
        CreateDuyurularRequest request,
        CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default-constructed one, so an object body is always
        // sent.
        CreateDuyurularRequest body = request ?? new CreateDuyurularRequest();
        // This call uses the serializer defaults, not JsonOptions.
        var content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, Resources.StringTable.CachedString19());
        HttpResponseMessage response = await SendAsync(HttpMethod.Post, Resources.StringTable.CachedString72(), cancellationToken, content);
        return await ReadApiResponseAsync<DuyurularDetailResponse>(response, cancellationToken);
    }
}
