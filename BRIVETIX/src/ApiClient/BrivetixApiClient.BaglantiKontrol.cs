using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using App.Requests;
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
namespace BRIVETIX.ApiClient;

/// <summary>BRIVETIX uygulama API HTTP istemcisi.</summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<object>> CheckConnectionAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        var body = new StringContent(JsonSerializer.Serialize(new SingleValueRequest<int>(firmaNo)), Encoding.UTF8, "application/json");
        var response = await SendAsync(HttpMethod.Post, "api/check-connection", cancellationToken, body);
        return await ReadApiResponseAsync<object>(response, cancellationToken);
    }

    public async Task<ApiResponse<object>> TestRunAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, "api/test", cancellationToken);
        return await ReadApiResponseAsync<object>(response, cancellationToken);
    }

}
