/*
 * Wraps three calls to a remote HTTP API. Each method builds an endpoint from fragments in
 * Routes.StringTable and sends it with SendAnonymousAsync or SendAsync. It then passes the
 * response to ReadApiResponseAsync, which yields a typed ApiResponse. Only the version listing
 * goes through SendAnonymousAsync.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<KurulumSurumListResponse>> GetSurumlerAsync(string? kanal = null, string? platform = null, string? arch = null, CancellationToken cancellationToken = default)
    {
        var queryParts = new List<string>();

        // A filter that is null or whitespace adds no part, so with all three omitted the query
        // section is never built. Values are escaped with Uri.EscapeDataString so characters such
        // as spaces or ampersands stay inside their part.
        if (!string.IsNullOrWhiteSpace(kanal))
            queryParts.Add($"{Routes.StringTable.CachedString168()}{Uri.EscapeDataString(kanal)}");
        if (!string.IsNullOrWhiteSpace(platform))
            queryParts.Add($"{Routes.StringTable.CachedString169()}{Uri.EscapeDataString(platform)}");
        if (!string.IsNullOrWhiteSpace(arch))
            queryParts.Add($"{Routes.StringTable.CachedString170()}{Uri.EscapeDataString(arch)}");

        // With kanal and arch given, there are two parts, joined with one separator after a prefix
        // fragment. With no parts, a different fragment is appended instead.
        var endpoint = $"{Routes.StringTable.CachedString171()}{(queryParts.Count > 0 ? $"{Routes.StringTable.CachedString159()}{string.Join(Routes.StringTable.CachedString151(), queryParts)}" : Routes.StringTable.CachedString158())}";
        var response = await SendAnonymousAsync(System.Net.Http.HttpMethod.Get, endpoint, cancellationToken, null);
        return await ReadApiResponseAsync<KurulumSurumListResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<AyarListeResponse>> GetAyarListeAsync(int istemciNo, CancellationToken cancellationToken = default)
    {
        // istemciNo is inserted between two route fragments as decimal text without a range check,
        // so zero or negative numbers are sent unchanged.
        var response = await SendAsync(System.Net.Http.HttpMethod.Get, $"{Routes.StringTable.CachedString95()}{istemciNo}{Routes.StringTable.CachedString142()}", cancellationToken);
        return await ReadApiResponseAsync<AyarListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IstemciListeResponse>> GetIstemciListAsync(IstemciListeRequest? request = null, CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default-constructed IstemciListeRequest, so the POST
        // always carries a JSON body.
        var json = JsonSerializer.Serialize(request ?? new IstemciListeRequest());
        var content = new StringContent(json, Encoding.UTF8, Routes.StringTable.CachedString19());
        var response = await SendAsync(System.Net.Http.HttpMethod.Post, Routes.StringTable.CachedString167(), cancellationToken, content);
        return await ReadApiResponseAsync<IstemciListeResponse>(response, cancellationToken);
    }
}
