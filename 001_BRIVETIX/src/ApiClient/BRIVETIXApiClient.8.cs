namespace BRIVETIX.ApiClient;

using BRIVETIX.ApiClient.Abstractions;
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
    /// A null request is not replaced here, so it is serialized and sent as the JSON literal null.
    /// </summary>
    private async Task<ApiResponse<ClientEmanetVerResponse>> CreateClientEmanetVerAsync(ClientEmanetVerRequest request, CancellationToken cancellationToken = default)
    {
        // Every create call in this class takes its media type from this same string-table entry,
        // so changing it changes them all.
        var content = new StringContent(JsonSerializer.Serialize(request, BrivetixApiClient.JsonOptions), Encoding.UTF8, Resources.StringTable.CachedString19());
        return await ReadApiResponseAsync<ClientEmanetVerResponse>(await SendRawAsync(HttpMethod.Post, Resources.StringTable.CachedString69(), cancellationToken, content), cancellationToken);
    }

    /// <summary>
    /// Follows the consignment call: JsonOptions, SendRawAsync and no null substitution.
    /// </summary>
    private async Task<ApiResponse<ClientLisansSiparisOlusturResponse>> CreateClientLisansSiparisAsync(ClientLisansSiparisOlusturRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request, BrivetixApiClient.JsonOptions), Encoding.UTF8, Resources.StringTable.CachedString19());
        return await ReadApiResponseAsync<ClientLisansSiparisOlusturResponse>(await SendRawAsync(HttpMethod.Post, Resources.StringTable.CachedString71(), cancellationToken, content), cancellationToken);
    }

    /// <summary>
    /// Also uses JsonOptions and SendRawAsync, and sends a null request as the literal null.
    /// </summary>
    private async Task<ApiResponse<ClientIlacGeriBildirimResponse>> ClientIlacGeriBildirimAsync(ClientIlacGeriBildirimRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request, BrivetixApiClient.JsonOptions), Encoding.UTF8, Resources.StringTable.CachedString19());
        return await ReadApiResponseAsync<ClientIlacGeriBildirimResponse>(await SendRawAsync(HttpMethod.Post, Resources.StringTable.CachedString70(), cancellationToken, content), cancellationToken);
    }
}
