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
    public async Task<ApiResponse<FirmaListeResponse>> GetFirmaListeAsync(FirmaListeRequest request, CancellationToken cancellationToken = default)
    {
        // A null request becomes a default query object, so the body is always a JSON object and
        // never the literal null. Null options mean System.Text.Json defaults.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new FirmaListeRequest(), (JsonSerializerOptions?)null), Encoding.UTF8, StringTable.CachedString19());

        // ConfigureAwait(false) runs continuations off the caller's synchronization context, so a
        // caller blocking on the task does not deadlock on this await.
        var response = await SendAsync(HttpMethod.Post, ApiEndpoints.FirmaList(), cancellationToken, content).ConfigureAwait(false);
        // Non-success and body handling are left to the shared reader; this method adds no status
        // checks of its own.
        return await ReadApiResponseAsync<FirmaListeResponse>(response, cancellationToken).ConfigureAwait(false);
    }

    public async Task<ApiResponse<FirmaDetailResponse>> GetFirmaByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString89()}{id}", cancellationToken).ConfigureAwait(false);
        return await ReadApiResponseAsync<FirmaDetailResponse>(response, cancellationToken).ConfigureAwait(false);
    }

    public async Task<ApiResponse<AyarListeResponse>> GetFirmaAyarlariAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        // Uses the same prefix as the single-company lookup, with a suffix after the number, so
        // both calls change if that prefix changes.
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString89()}{firmaNo}{StringTable.CachedString142()}", cancellationToken).ConfigureAwait(false);
        return await ReadApiResponseAsync<AyarListeResponse>(response, cancellationToken).ConfigureAwait(false);
    }

    public async Task<ApiResponse<FirmaLisansListeResponse>> GetFirmaLisansListeAsync(FirmaLisansListeRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new FirmaLisansListeRequest(), (JsonSerializerOptions?)null), Encoding.UTF8, StringTable.CachedString19());

        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString143(), cancellationToken, content).ConfigureAwait(false);
        return await ReadApiResponseAsync<FirmaLisansListeResponse>(response, cancellationToken).ConfigureAwait(false);
    }

    public async Task<ApiResponse<FirmaLisansDetailResponse>> GetFirmaLisansByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString90()}{id}", cancellationToken).ConfigureAwait(false);
        return await ReadApiResponseAsync<FirmaLisansDetailResponse>(response, cancellationToken).ConfigureAwait(false);
    }

    public async Task<ApiResponse<EmanetListeResponse>> GetEmanetListeAsync(EmanetListeRequest request, CancellationToken cancellationToken = default)
    {
        // This overload also serializes with default options, matching the company and licence
        // list calls.
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new EmanetListeRequest()), Encoding.UTF8, StringTable.CachedString19());

        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString141(), cancellationToken, content).ConfigureAwait(false);
        return await ReadApiResponseAsync<EmanetListeResponse>(response, cancellationToken).ConfigureAwait(false);
    }

    public async Task<ApiResponse<EmanetDetailResponse>> GetEmanetByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString140()}{id}", cancellationToken).ConfigureAwait(false);
        return await ReadApiResponseAsync<EmanetDetailResponse>(response, cancellationToken).ConfigureAwait(false);
    }

    public async Task<ApiResponse<EgitimVideoListeResponse>> GetEgitimVideoListeAsync(EgitimVideoListeRequest request, CancellationToken cancellationToken = default)
    {
        // Unlike the other list queries, this body is serialized with the class's JsonOptions, so
        // changing those options alters this request's JSON but not the others'.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new EgitimVideoListeRequest(), JsonOptions), Encoding.UTF8, StringTable.CachedString19());

        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString139(), cancellationToken, content).ConfigureAwait(false);
        return await ReadApiResponseAsync<EgitimVideoListeResponse>(response, cancellationToken).ConfigureAwait(false);
    }
}
