/*
 * Each method here sends one save request to the API and returns its typed reply. The request is
 * serialized with System.Text.Json default options into a UTF-8 application/json body and handed
 * to SendAsync with HttpMethod.Post and a route from StringTable. The reply then goes to
 * ReadApiResponseAsync with the matching detail response type. The seven methods follow the same
 * steps and differ only in request type, route accessor and response type.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Resources;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<FirmaSubeDetailResponse>> Save_FirmaSube(CreateFirmaSubeRequest request, CancellationToken cancellationToken = default)
    {
        // A null request is not rejected: it is replaced by a new CreateFirmaSubeRequest, so the
        // body is an object with default property values rather than the JSON literal null.
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new CreateFirmaSubeRequest()),
            Encoding.UTF8,
            "application/json");

        // The cancellation token is passed before the content here, in the order SendAsync's
        // parameters take.
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString76(), cancellationToken, content);
        // The same token goes to ReadApiResponseAsync, so cancellation also covers reading the
        // reply, not only sending it.
        return await ReadApiResponseAsync<FirmaSubeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IlacDetailResponse>> Save_Ilac(CreateIlacRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new CreateIlacRequest()),
            Encoding.UTF8,
            "application/json");

        // Each method has its own route accessor, numbered 76 through 82 in the order the methods
        // appear.
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString77(), cancellationToken, content);
        return await ReadApiResponseAsync<IlacDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IlacFirmaTavsiyeDetailResponse>> Save_IlacFirmaTavsiye(CreateIlacFirmaTavsiyeRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new CreateIlacFirmaTavsiyeRequest()),
            Encoding.UTF8,
            "application/json");

        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString78(), cancellationToken, content);
        return await ReadApiResponseAsync<IlacFirmaTavsiyeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IstemciDetailResponse>> Save_Istemci(CreateIstemciRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new CreateIstemciRequest()),
            Encoding.UTF8,
            "application/json");

        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString79(), cancellationToken, content);
        return await ReadApiResponseAsync<IstemciDetailResponse>(response, cancellationToken);
    }

    /// <summary>
    /// This method takes a SaveLisansYenilemePaketRequest, not a Create request like the others, so
    /// the null fallback must construct that same type.
    /// </summary>
    public async Task<ApiResponse<LisansYenilemePaketDetailResponse>> Save_LisansYenilemePaket(SaveLisansYenilemePaketRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new SaveLisansYenilemePaketRequest()),
            Encoding.UTF8,
            "application/json");

        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString80(), cancellationToken, content);
        return await ReadApiResponseAsync<LisansYenilemePaketDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ReklamlarDetailResponse>> Save_Reklamlar(CreateReklamlarRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new CreateReklamlarRequest()),
            Encoding.UTF8,
            "application/json");

        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString81(), cancellationToken, content);
        return await ReadApiResponseAsync<ReklamlarDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<UserDetailResponse>> Save_User(CreateUserRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new CreateUserRequest()),
            Encoding.UTF8,
            "application/json");

        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString82(), cancellationToken, content);
        // Any HTTP status is left to ReadApiResponseAsync; this method adds no status check of its
        // own.
        return await ReadApiResponseAsync<UserDetailResponse>(response, cancellationToken);
    }
}
