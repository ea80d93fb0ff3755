/*
 * Fetches one firm's settings list with an HTTP GET and returns the reply as a typed API response,
 * sending the request and parsing the reply through shared client helpers.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Resources;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<AyarListeResponse>> GetFirmaAyarlariAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        // The firm number sits between two string table fragments to form the request path.
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString89()}{firmaNo}{StringTable.CachedString142()}", cancellationToken).ConfigureAwait(false);
        // The raw reply is handed to the shared reader, which produces the typed result.
        return await ReadApiResponseAsync<AyarListeResponse>(response, cancellationToken).ConfigureAwait(false);
    }
}
