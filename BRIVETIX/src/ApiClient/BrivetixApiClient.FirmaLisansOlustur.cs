/*
 * Creates a firm license by posting a JSON body and reading the reply as
 * FirmaLisansDetailResponse.
 */
namespace BRIVETIX.ApiClient;

using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using System.Net.Http;
using System.Text;
using System.Text.Json;

public partial class BrivetixApiClient
{
    private async Task<ApiResponse<FirmaLisansDetailResponse>> CreateFirmaLicenseAsync(
        CreateFirmaLisansRequest request,
        CancellationToken cancellationToken = default)
    {
        // Same null and serializer rules as CreateFirmaAsync.
        var body = request ?? new CreateFirmaLisansRequest();
        // A null request becomes a default object, so the body is always a JSON object. Plain
        // JsonSerializer.Serialize without JsonOptions keeps C# property names as written instead
        // of camelCase.
        var content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, Resources.StringTable.CachedString19());
        // SendAsync adds the bearer token when one is set.
        var response = await SendAsync(HttpMethod.Post, Resources.StringTable.CachedString75(), cancellationToken, content);
        return await ReadApiResponseAsync<FirmaLisansDetailResponse>(response, cancellationToken);
    }
}
