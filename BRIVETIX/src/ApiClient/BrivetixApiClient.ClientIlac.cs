/*
 * Wraps several client endpoints as typed async calls on the partial API client. Each POST method
 * serializes its request with the shared JsonOptions into a UTF-8 StringContent, sends it to a
 * fixed route through a send helper, and passes the raw response to ReadApiResponseAsync to get
 * the typed ApiResponse. The GET methods send no body and take their input from the route instead.
 * Each method passes the same cancellation token to both the send and the read, so cancelling can
 * stop either stage.
 */
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Configuration;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Resources;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<ClientIlacBilgilendirmeResponse>> ClientIlacBilgilendirmeAsync(
        ClientIlacBilgilendirmeRequest request,
        CancellationToken cancellationToken = default)
    {
        // The media type comes from StringTable.CachedString19, the same value every request body
        // in this file uses, so a change there affects all POST calls at once.
        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            StringTable.CachedString19());

        // The route is built from StringTable.CachedString125; the response is read only after the
        // send completes, because reading needs the finished response object.
        var response = await SendRawAsync(HttpMethod.Post, StringTable.CachedString125(), cancellationToken, content);
        return await ReadApiResponseAsync<ClientIlacBilgilendirmeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> ClientIlacTarifOzellestirmeAsync(
        ClientIlacTarifOzellestirmeGetRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            StringTable.CachedString19());

        // Same body-building pattern as above, but this method's request type is the Get variant,
        // while its result type is shared in name with the Liste call below only by prefix.
        var response = await SendRawAsync(HttpMethod.Post, StringTable.CachedString128(), cancellationToken, content);
        return await ReadApiResponseAsync<ClientIlacTarifOzellestirmeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacTarifOzellestirmeListeResponse>> ClientIlacTarifOzellestirmeListeAsync(
        ClientIlacTarifOzellestirmeListeRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            StringTable.CachedString19());

        var response = await SendRawAsync(HttpMethod.Post, StringTable.CachedString129(), cancellationToken, content);
        return await ReadApiResponseAsync<ClientIlacTarifOzellestirmeListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacKullanimBilgiResponse>> ClientIlacKullanimBilgiAsync(
        ClientIlacKullanimBilgiRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            StringTable.CachedString19());

        // The route comes from StringTable.CachedString127, which differs from the neighbouring
        // calls' routes, so each method must keep its own entry.
        var response = await SendRawAsync(HttpMethod.Post, StringTable.CachedString127(), cancellationToken, content);
        return await ReadApiResponseAsync<ClientIlacKullanimBilgiResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacGeriBildirimDurumResponse>> ClientIlacGeriBildirimDurumGuncellemeAsync(
        ClientIlacGeriBildirimDurumRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            StringTable.CachedString19());

        var response = await SendRawAsync(HttpMethod.Post, StringTable.CachedString126(), cancellationToken, content);
        return await ReadApiResponseAsync<ClientIlacGeriBildirimDurumResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<AyarListeResponse>> ClientAyarListeAsync(
        string istemciAnahtar,
        CancellationToken cancellationToken = default)
    {
        // The key is percent-escaped before being appended straight after the route prefix. For
        // example, "a b/c" becomes "a%20b%2Fc", so it cannot add path segments or query parts.
        // Uri.EscapeDataString throws on a null key before any request is sent.
        var endpoint = StringTable.CachedString130() + Uri.EscapeDataString(istemciAnahtar);
        // A GET carries no body, so null is passed as the content.
        var response = await SendRawAsync(HttpMethod.Get, endpoint, cancellationToken, null);
        return await ReadApiResponseAsync<AyarListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<ClientLisansYenilemePaketItemResponse>>> ClientLisansPaketlerAsync(
        ClientLisansPaketlerRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            StringTable.CachedString19());

        // Unlike the other POST calls here, this one uses SendAsync and the named route
        // Endpoints.ClientLisansYenilemePaketlerRoute rather than SendRawAsync with a StringTable
        // route.
        var response = await SendAsync(HttpMethod.Post, Endpoints.ClientLisansYenilemePaketlerRoute, cancellationToken, content);
        // The payload is read as a read-only list of package items rather than a single response
        // object.
        return await ReadApiResponseAsync<IReadOnlyList<ClientLisansYenilemePaketItemResponse>>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<IlIlceLookupItemResponse>>> LookupIlIlceAsync(
        CancellationToken cancellationToken = default)
    {
        // This call takes no input, so it has no route parameter and no body. The result is read
        // as a list of lookup items.
        var response = await SendRawAsync(HttpMethod.Get, StringTable.CachedString124(), cancellationToken, null);
        return await ReadApiResponseAsync<IReadOnlyList<IlIlceLookupItemResponse>>(response, cancellationToken);
    }
}
