/*
 * Wraps each server call in one awaitable method. Each method sends a single request through
 * SendAsync and passes the raw reply to ReadApiResponseAsync, which turns it into a typed
 * ApiResponse. The POST methods send the request model as a UTF-8 JSON body. The GET methods build
 * their path by joining strings from StringTable with an integer id. Calls don't depend on each
 * other, so they can be made in any order.
 */
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Resources;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>Kullanıcı bildirimleri listesi (sayfalama ve filtre).</summary>
    public async Task<ApiResponse<UserBildirimListeResponse>> PostUserBildirimListeAsync(UserBildirimListeRequest? request, CancellationToken cancellationToken = default)
    {
        // A null request becomes a default instance, so the body is that object's JSON rather than
        // the literal null.
        request ??= new UserBildirimListeRequest();
        // Default System.Text.Json options are used, so property names keep their C# casing unless
        // the model sets them by attribute.
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request), System.Text.Encoding.UTF8, BrivetixApiRoutes.BodyContentTypeJson);
        var httpResponse = await SendAsync(HttpMethod.Post, BrivetixApiRoutes.UserBildirimListele, cancellationToken, content);
        return await ReadApiResponseAsync<UserBildirimListeResponse>(httpResponse, cancellationToken);
    }

    /// <summary>Bildirim detayı (id).</summary>
    public async Task<ApiResponse<UserBildirimDetailResponse>> GetUserBildirimDetailAsync(int id, CancellationToken cancellationToken = default)
    {
        // The id is appended straight after the table string, and no separator is added here; id
        // 42 yields that string followed by "42".
        var httpResponse = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString198()}{id}", cancellationToken);
        return await ReadApiResponseAsync<UserBildirimDetailResponse>(httpResponse, cancellationToken);
    }

    /// <summary>Kullanıcı detayı (userId).</summary>
    public async Task<ApiResponse<UserDetailResponse>> GetUserDetailAsync(int userId, CancellationToken cancellationToken = default)
    {
        // The same prefix is used by GetUserPermissionsDetailAsync, which differs only by a suffix
        // after the id.
        var httpResponse = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString65()}{userId}", cancellationToken);
        return await ReadApiResponseAsync<UserDetailResponse>(httpResponse, cancellationToken);
    }

    /// <summary>Role atanmış kullanıcıların id'lerini getirir.</summary>
    public async Task<ApiResponse<IReadOnlyList<int>>> GetUserRolesByUserIdAsync(int roleId, CancellationToken cancellationToken = default)
    {
        // The path puts the roleId argument between two table strings. The reply is read as a
        // plain list of ints.
        var httpResponse = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString194()}{roleId}{StringTable.CachedString200()}", cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<int>>(httpResponse, cancellationToken);
    }

    /// <summary>Kullanıcının permission detayı (metodlar, rol adları).</summary>
    public async Task<ApiResponse<UserPermissionsDetailResponse>> GetUserPermissionsDetailAsync(int userId, CancellationToken cancellationToken = default)
    {
        // Adding the suffix after the userId separates this path from GetUserDetailAsync's, which
        // uses the same prefix.
        var httpResponse = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString65()}{userId}{StringTable.CachedString195()}", cancellationToken);
        return await ReadApiResponseAsync<UserPermissionsDetailResponse>(httpResponse, cancellationToken);
    }

    /// <summary>Uygulama güncelleme listesi.</summary>
    public async Task<ApiResponse<UygulamaGuncellemeListeResponse>> PostUygulamaGuncellemeListeAsync(UygulamaGuncellemeListeRequest? request, CancellationToken cancellationToken = default)
    {
        // As with the notification list, a null request is sent as a default instance rather than
        // null.
        request ??= new UygulamaGuncellemeListeRequest();
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request), System.Text.Encoding.UTF8, BrivetixApiRoutes.BodyContentTypeJson);
        // The body is built the same way as the notification list's; only the route and the reply
        // type change.
        var httpResponse = await SendAsync(HttpMethod.Post, BrivetixApiRoutes.GithubVersionsListele, cancellationToken, content);
        return await ReadApiResponseAsync<UygulamaGuncellemeListeResponse>(httpResponse, cancellationToken);
    }

    /// <summary>Uygulama güncelleme detayı (id).</summary>
    public async Task<ApiResponse<UygulamaGuncellemeDetailResponse>> GetUygulamaGuncellemeDetailAsync(int id, CancellationToken cancellationToken = default)
    {
        // As in the other detail calls, the id comes last in the path with nothing after it.
        var httpResponse = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString101()}{id}", cancellationToken);
        return await ReadApiResponseAsync<UygulamaGuncellemeDetailResponse>(httpResponse, cancellationToken);
    }
}
