/*
 * Sends update requests for several record kinds to the API, each as an HTTP PUT with a JSON body.
 * Every method serializes its argument with System.Text.Json into a UTF-8 StringContent, building
 * an empty request object or empty array when given null. It then builds a relative route from
 * string-table pieces and the numeric id, sends it through SendAsync with the caller's
 * cancellation token, and hands the response to ReadApiResponseAsync for typed parsing. No state
 * is kept between calls.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared;
using Microsoft.Extensions.Options;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    #region Reklamlar

    /// <summary>
    /// Reklam kaydını günceller.
    /// </summary>
    public async Task<ApiResponse<bool>> CreateReklamlarListeById(int id, CreateReklamlarRequest? request, CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default-constructed CreateReklamlarRequest, so a body is
        // always sent; its media type comes from the string table, the same entry every method
        // here uses.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateReklamlarRequest()), Encoding.UTF8, Routes.StringTable.CachedString19());
        // The id is appended straight after the table prefix with no separator added here, so id 7
        // gives the prefix followed by "7".
        var response = await SendAsync(HttpMethod.Put, $"{Routes.StringTable.CachedString100()}{id}", cancellationToken, content);
        // Only the bool payload type is requested, so the reply is read as ApiResponse<bool>.
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    #endregion

    #region Kullanici

    /// <summary>
    /// Kullanıcı kaydını günceller.
    /// </summary>
    public async Task<ApiResponse<UserDetailResponse?>> UpdateUserKullaniciById(int userId, UpdateUserRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new UpdateUserRequest()), Encoding.UTF8, Routes.StringTable.CachedString19());
        // The route is the table prefix followed by userId, sent as a PUT like the other updates.
        var response = await SendAsync(HttpMethod.Put, $"{Routes.StringTable.CachedString65()}{userId}", cancellationToken, content);
        // The payload type is nullable, so a reply without a user detail still parses.
        return await ReadApiResponseAsync<UserDetailResponse?>(response, cancellationToken);
    }

    #endregion

    #region Istemci

    /// <summary>
    /// İstemci kaydını günceller.
    /// </summary>
    public async Task<ApiResponse<bool>> CreateIstemciListeById(int id, CreateIstemciRequest? request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateIstemciRequest()), Encoding.UTF8, Routes.StringTable.CachedString19());
        // This prefix is the same one the settings save below starts its route with.
        var response = await SendAsync(HttpMethod.Put, $"{Routes.StringTable.CachedString95()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    #endregion

    #region AyarDegerleri

    /// <summary>
    /// İstemcinin ayar değerlerini kaydeder.
    /// </summary>
    public async Task<ApiResponse<bool>> CreateAyarlarListeByIstemciNoById(int istemciNo, SaveAyarDegerleriRequest? request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new SaveAyarDegerleriRequest()), Encoding.UTF8, Routes.StringTable.CachedString19());
        // istemciNo sits between two table entries, so istemciNo 12 gives the shared prefix, then
        // "12", then the suffix.
        var response = await SendAsync(HttpMethod.Put, $"{Routes.StringTable.CachedString95()}{istemciNo}{Routes.StringTable.CachedString142()}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    #endregion

    #region Lisans

    /// <summary>
    /// Lisans yenileme paketini günceller.
    /// </summary>
    public async Task<ApiResponse<bool>> CreateLisanslarListeLisansYenilemePaketById(int id, SaveLisansYenilemePaketRequest? request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new SaveLisansYenilemePaketRequest()), Encoding.UTF8, Routes.StringTable.CachedString19());
        // The id alone is appended to the prefix.
        var response = await SendAsync(HttpMethod.Put, $"{Routes.StringTable.CachedString98()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    #endregion

    #region ABPYoneticiPermissions

    public async Task<ApiResponse<bool>> UpdatePermissionsRoleListeById(int roleId, IReadOnlyList<string> permissions, CancellationToken cancellationToken = default)
    {
        // A null list becomes an empty array, so the body is "[]" rather than "null"; a list of
        // "a" and "b" is sent as ["a","b"].
        var content = new StringContent(JsonSerializer.Serialize(permissions ?? Array.Empty<string>()), Encoding.UTF8, Routes.StringTable.CachedString19());
        // roleId is placed between two table entries in the same way as the settings route.
        var response = await SendAsync(HttpMethod.Put, $"{Routes.StringTable.CachedString194()}{roleId}{Routes.StringTable.CachedString195()}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdatePermissionsUserListeById(int userId, IReadOnlyList<UserPermissionItem> permissions, CancellationToken cancellationToken = default)
    {
        // Each UserPermissionItem is serialized as one element of a JSON array, and null becomes
        // an empty array.
        var content = new StringContent(JsonSerializer.Serialize(permissions ?? Array.Empty<UserPermissionItem>()), Encoding.UTF8, Routes.StringTable.CachedString19());
        // This route is written out in place, so userId 3 gives "PermissionsUser/3/permissions".
        var response = await SendAsync(HttpMethod.Put, $"PermissionsUser/{userId}/permissions", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    #endregion

    #region Generic

    #endregion
}
