/*
 * Posts a medicine feedback request as JSON and unwraps the reply into an ApiResponse.
 */
namespace BRIVETIX.ApiClient;

using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.Extensions.Configuration;
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Also uses JsonOptions and SendRawAsync, and sends a null request as the literal null.
    /// </summary>
    private async Task<ApiResponse<ClientIlacGeriBildirimResponse>> ClientIlacGeriBildirimAsync(ClientIlacGeriBildirimRequest request, CancellationToken cancellationToken = default)
    {
        // The Web defaults on JsonOptions give camelCase property names. The third StringContent
        // argument sets the media type, and the UTF-8 encoding is added to it as the charset.
        var content = new StringContent(JsonSerializer.Serialize(request, BrivetixApiClient.JsonOptions), Encoding.UTF8, Resources.StringTable.CachedString19());
        // The request is sent before the reply is read, and SendRawAsync disposes the content once
        // the send completes.
        return await ReadApiResponseAsync<ClientIlacGeriBildirimResponse>(await SendRawAsync(HttpMethod.Post, Resources.StringTable.CachedString70(), cancellationToken, content), cancellationToken);
    }
}
