/*
 * Fetches a client's firm data-send settings with an authenticated GET whose route is a table
 * string followed by the client key.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    // ——— Bilgilendirme lookup ———

    // ——— Bilgilendirme ———

    // ——— Client Only ———

    public async Task<ApiResponse<ClientFirmaVeriGonderimResponse>?> GetClientFirmaVeriAsync(
        string istemciAnahtar,
        CancellationToken cancellationToken = default)
    {
        // EscapeDataString keeps the key inside one path segment, so a/b becomes a%2Fb. A null key
        // throws ArgumentNullException before any request is sent.
        var response = await SendRawAsync(HttpMethod.Get, Resources.StringTable.CachedString121() + Uri.EscapeDataString(istemciAnahtar), cancellationToken, null);
        return await ReadApiResponseAsync<ClientFirmaVeriGonderimResponse>(response, cancellationToken);
    }
}
