/*
 * Exposes the BRIVETIX HTTP API as typed async methods over one injected HttpClient. The
 * constructor sets up that client once from BrivetixApiClientOptions: base address, JSON Accept
 * header, an optional timeout and an optional X-Api-Key header. Each endpoint method builds a
 * route string and, where needed, a request object. It then passes both to the class's generic
 * GetAsync, PostAsync or PutAsync helpers, which return an ApiResponse of the expected type.
 * PingAsync alone calls HttpClient directly and reduces the reply to a bool. Routes come from
 * ApiRoutes constants, or from BuildRoleUrl and BuildUserUrl plus fixed suffixes.
 */
using System.Net.Http.Headers;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.Extensions.Options;

namespace BRIVETIX.ApiClient;

/// <summary>
/// BRIVETIX API istemcisi.
/// </summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// The constructor writes to this client's defaults, so every request sent through it carries
    /// the base address and headers set there, including PingAsync.
    /// </summary>
    private readonly HttpClient _httpClient;
    private readonly BrivetixApiClientOptions _options;
    /// <summary>
    /// Holds the token passed to SetBearerToken and stays null until that call. The constructor
    /// adds no Authorization header itself.
    /// </summary>
    private string? _bearerToken;

    public BrivetixApiClient(HttpClient httpClient, IOptions<BrivetixApiClientOptions> options)
    {
        _httpClient = httpClient;
        // The options object is read once here and kept, so this instance works from the options
        // as they were at construction.
        _options = options.Value;
        
        // TrimEnd removes every trailing slash from BaseUrl, so a value ending in "/" or "//" is
        // joined to BasePath with nothing in between. Later relative routes are resolved against
        // this Uri by the standard Uri rules, so whether the result ends with a slash decides
        // whether its last path segment is kept. HttpClient accepts BaseAddress and Timeout
        // changes only before its first request, so this client must be constructed before the
        // HttpClient is used.
        _httpClient.BaseAddress = new Uri(_options.BaseUrl.TrimEnd('/') + ApiRoutes.BasePath);
        _httpClient.DefaultRequestHeaders.Accept.Add(
            new MediaTypeWithQualityHeaderValue("application/json"));
        
        // With no configured timeout, the HttpClient keeps whatever timeout it already has.
        if (_options.Timeout.HasValue)
        {
            _httpClient.Timeout = _options.Timeout.Value;
        }

        // Null and empty keys both skip the header, so an unset ApiKey sends no X-Api-Key at all.
        if (!string.IsNullOrEmpty(_options.ApiKey))
        {
            _httpClient.DefaultRequestHeaders.Add("X-Api-Key", _options.ApiKey);
        }
    }

    /// <summary>
    /// Kullanıcı girişi sonrası dönen JWT token'ı set eder.
    /// </summary>
    public void SetBearerToken(string token)
    {
        // Replaces any earlier token without checking the value.
        _bearerToken = token;
    }

    // ============================================
    // Ping
    // ============================================

    /// <summary>
    /// API erişilebilirlik testi - token gerektirmez.
    /// </summary>
    public async Task<bool> PingAsync(CancellationToken cancellationToken = default)
    {
        // Sends a plain GET to the relative PingPath, without the generic helpers.
        var response = await _httpClient.GetAsync(ApiRoutes.PingPath, cancellationToken);
        // Any non-2xx status yields false. A connection failure, a timeout or a cancellation
        // surfaces as an exception from GetAsync rather than as false.
        return response.IsSuccessStatusCode;
    }

    // ============================================
    // Authentication
    // ============================================

    /// <summary>
    /// JWT token'ın geçerliliğini kontrol eder.
    /// </summary>
    public async Task<ApiResponse<object>> ValidateTokenAsync(
        CancellationToken cancellationToken = default)
    {
        // Uses object as the payload type, so no typed result is expected back from the validate
        // route.
        return await GetAsync<object>(
            ApiRoutes.AuthValidatePath,
            cancellationToken);
    }

    /// <summary>
    /// Panelden çıkış - oturum bilgisini loglar.
    /// </summary>
    public async Task<ApiResponse<object>> RecordPanelLogoutAsync(
        CancellationToken cancellationToken = default)
    {
        // POSTs an empty anonymous object because the route takes no input but the helper's
        // signature requires a body argument.
        return await PostAsync<object, object>(
            ApiRoutes.AuthLogoutPath,
            new { },
            cancellationToken);
    }

    // ============================================
    // Dashboard
    // ============================================

    public async Task<ApiResponse<DashboardOzetResponse>> GetDashboardOzetAsync(
        CancellationToken cancellationToken = default)
    {
        return await GetAsync<DashboardOzetResponse>(
            ApiRoutes.Dashboard,
            cancellationToken);
    }

    // ============================================
    // Permissions
    // ============================================

    public async Task<ApiResponse<PermissionsResponse>> GetCurrentUserPermissionsAsync(
        CancellationToken cancellationToken = default)
    {
        return await GetAsync<PermissionsResponse>(
            ApiRoutes.PermissionsMe,
            cancellationToken);
    }

    // ============================================
    // Roles
    // ============================================

    public async Task<ApiResponse<IReadOnlyList<RoleListItemResponse>>> GetRolesAsync(
        CancellationToken cancellationToken = default)
    {
        // BuildRoleUrl with no argument gives the collection route. The calls below that pass a
        // roleId form per-role routes.
        return await GetAsync<IReadOnlyList<RoleListItemResponse>>(
            BuildRoleUrl(),
            cancellationToken);
    }

    public async Task<ApiResponse<PermissionsResponse>> GetRolePermissionsAsync(
        int roleId,
        CancellationToken cancellationToken = default)
    {
        // Appends "/permissions" to the per-role route. For example, role 3 gives BuildRoleUrl(3)
        // + "/permissions".
        return await GetAsync<PermissionsResponse>(
            $"{BuildRoleUrl(roleId)}/permissions",
            cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateRolePermissionsAsync(
        int roleId,
        IReadOnlyList<string> permissions,
        CancellationToken cancellationToken = default)
    {
        // PUT sends the whole permission-name list as the body. Nothing here removes duplicates or
        // rejects an empty list, so the list is sent unchanged.
        return await PutAsync<IReadOnlyList<string>, bool>(
            $"{BuildRoleUrl(roleId)}/permissions",
            permissions,
            cancellationToken);
    }

    // ============================================
    // Users
    // ============================================

    public async Task<ApiResponse<IReadOnlyList<UserListItemResponse>>> GetUsersAsync(
        CancellationToken cancellationToken = default)
    {
        return await GetAsync<IReadOnlyList<UserListItemResponse>>(
            BuildUserUrl(),
            cancellationToken);
    }

    public async Task<ApiResponse<UserDetailResponse>> GetUserByIdAsync(
        int userId,
        CancellationToken cancellationToken = default)
    {
        return await GetAsync<UserDetailResponse>(
            BuildUserUrl(userId),
            cancellationToken);
    }

    public async Task<ApiResponse<UserDetailResponse>> CreateUserAsync(
        CreateUserRequest request,
        CancellationToken cancellationToken = default)
    {
        return await PostAsync<CreateUserRequest, UserDetailResponse>(
            BuildUserUrl(),
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<UserDetailResponse>> UpdateUserAsync(
        int userId,
        UpdateUserRequest request,
        CancellationToken cancellationToken = default)
    {
        // User updates use PUT with the id in the path. Firm updates below instead POST with the
        // id in the query string.
        return await PutAsync<UpdateUserRequest, UserDetailResponse>(
            BuildUserUrl(userId),
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<UserPermissionsDetailResponse>> GetUserPermissionsAsync(
        int userId,
        CancellationToken cancellationToken = default)
    {
        // Uses the same "/permissions" suffix as the role route, applied to the per-user route.
        return await GetAsync<UserPermissionsDetailResponse>(
            $"{BuildUserUrl(userId)}/permissions",
            cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<PermissionCatalogItemResponse>>> GetPermissionCatalogAsync(
        CancellationToken cancellationToken = default)
    {
        // Uses concatenation on the collection route rather than an id overload, so the catalog is
        // not tied to any one user.
        return await GetAsync<IReadOnlyList<PermissionCatalogItemResponse>>(
            BuildUserUrl() + "/permission-catalog",
            cancellationToken);
    }

    public async Task<ApiResponse<bool>> CopyUserPermissionsAsync(
        int targetUserId,
        int sourceUserId,
        string mode,
        CancellationToken cancellationToken = default)
    {
        // The target user goes in the route, while the source user and the mode go in the body.
        // Mode is passed through without validation here.
        var request = new CopyUserPermissionsRequest
        {
            SourceUserId = sourceUserId,
            Mode = mode
        };

        return await PostAsync<CopyUserPermissionsRequest, bool>(
            $"{BuildUserUrl(targetUserId)}/copy-permissions",
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<int>>> GetUserIdsByRoleAsync(
        int roleId,
        CancellationToken cancellationToken = default)
    {
        // Places the role id in the path after "/by-role/". For example, role 5 gives
        // BuildUserUrl() + "/by-role/5". The reply carries only user ids.
        return await GetAsync<IReadOnlyList<int>>(
            $"{BuildUserUrl()}/by-role/{roleId}",
            cancellationToken);
    }

    // ============================================
    // Firma yönetimi
    // ============================================

    public async Task<ApiResponse<FirmaListeResponse>> GetFirmaListeAsync(
        FirmaListeRequest request,
        CancellationToken cancellationToken = default)
    {
        // Every firm endpoint in this class uses POST, reads included, with filters and ids
        // carried in request objects.
        return await PostAsync<FirmaListeRequest, FirmaListeResponse>(
            ApiRoutes.FirmaListePath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<FirmaDetailResponse>> GetFirmaByIdAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // The id is wrapped in a body object instead of being placed in the URL.
        var request = new FirmaDetailRequest { Id = id };
        return await PostAsync<FirmaDetailRequest, FirmaDetailResponse>(
            ApiRoutes.FirmaGetByIdPath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<FirmaDetailResponse>> CreateFirmaAsync(
        CreateFirmaRequest request,
        CancellationToken cancellationToken = default)
    {
        return await PostAsync<CreateFirmaRequest, FirmaDetailResponse>(
            ApiRoutes.FirmaCreatePath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateFirmaAsync(
        int id,
        CreateFirmaRequest request,
        CancellationToken cancellationToken = default)
    {
        // Here the id travels in the query string, while the fields go in a CreateFirmaRequest
        // body. For example, id 12 gives FirmaUpdatePath + "?id=12". Create and update therefore
        // share one body type.
        return await PostAsync<CreateFirmaRequest, bool>(
            $"{ApiRoutes.FirmaUpdatePath}?id={id}",
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteFirmaAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // Delete reuses FirmaDetailRequest, the same single-Id body as GetFirmaByIdAsync, but
        // posts it to its own route.
        var request = new FirmaDetailRequest { Id = id };
        return await PostAsync<FirmaDetailRequest, bool>(
            ApiRoutes.FirmaDeletePath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<AyarListeResponse>> GetFirmaAyarAsync(
        int firmaNo,
        CancellationToken cancellationToken = default)
    {
        // The settings calls are keyed by firmaNo rather than Id.
        var request = new FirmaAyarRequest { FirmaNo = firmaNo };
        return await PostAsync<FirmaAyarRequest, AyarListeResponse>(
            ApiRoutes.FirmaAyarGetPath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateFirmaAyarAsync(
        int firmaNo,
        SaveAyarDegerleriRequest request,
        CancellationToken cancellationToken = default)
    {
        // firmaNo goes in the query string and the setting values go in the body. For example, 7
        // gives FirmaAyarUpdatePath + "?firmaNo=7".
        return await PostAsync<SaveAyarDegerleriRequest, bool>(
            $"{ApiRoutes.FirmaAyarUpdatePath}?firmaNo={firmaNo}",
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>> GetFirmaManuelVademecumIllerAsync(
        CancellationToken cancellationToken = default)
    {
        // Takes no filter, so an empty anonymous object is posted. The reply uses the same item
        // type as the district list below.
        return await PostAsync<object, IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>(
            ApiRoutes.FirmaManuelVademecumIllerPath,
            new { },
            cancellationToken);
    }

    public async Task<ApiResponse<FirmaManuelVademecumFirmalarResponse>> GetFirmaManuelVademecumFirmalarAsync(
        int? ilNo,
        int? ilceNo,
        string? search,
        int page,
        int pageSize,
        CancellationToken cancellationToken = default)
    {
        // The nullable province, district and search values are copied as given, so nulls reach
        // the helper unchanged. Page and pageSize are not range-checked here.
        var request = new FirmaManuelVademecumFirmalarRequest
        {
            IlNo = ilNo,
            IlceNo = ilceNo,
            Search = search,
            Page = page,
            PageSize = pageSize
        };
        return await PostAsync<FirmaManuelVademecumFirmalarRequest, FirmaManuelVademecumFirmalarResponse>(
            ApiRoutes.FirmaManuelVademecumFirmalarPath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<FirmaManuelVademecumRecetelerResponse>> GetFirmaManuelVademecumRecetelerAsync(
        int firmaNo,
        CancellationToken cancellationToken = default)
    {
        var request = new FirmaManuelVademecumRecetelerRequest { FirmaNo = firmaNo };
        return await PostAsync<FirmaManuelVademecumRecetelerRequest, FirmaManuelVademecumRecetelerResponse>(
            ApiRoutes.FirmaManuelVademecumRecetelerPath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>> GetFirmaManuelVademecumIlcelerAsync(
        int ilNo,
        CancellationToken cancellationToken = default)
    {
        // Districts are requested for one province number at a time.
        var request = new FirmaManuelVademecumIlcelerRequest { IlNo = ilNo };
        return await PostAsync<FirmaManuelVademecumIlcelerRequest, IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>(
            ApiRoutes.FirmaManuelVademecumIlcelerPath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<object>> FirmaManuelVademecumBaslatGonderimAsync(
        int firmaNo,
        CancellationToken cancellationToken = default)
    {
        // GetFirmaManuelVademecumGonderimDurumAsync posts this same single-FirmaNo request shape,
        // but to its own route.
        var request = new FirmaManuelVademecumRequest { FirmaNo = firmaNo };
        return await PostAsync<FirmaManuelVademecumRequest, object>(
            ApiRoutes.FirmaManuelVademecumBaslatGonderimPath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<object>> FirmaManuelVademecumBaslatSecilenReceteleriGonderAsync(
        int firmaNo,
        IReadOnlyList<int> receteNoListesi,
        CancellationToken cancellationToken = default)
    {
        // Reuses the firm list request type and fills only FirmaNo and ReceteNoListesi, so the
        // filter and paging fields keep their defaults. The recipe number list is not checked
        // here, so an empty list is sent as is.
        var request = new FirmaManuelVademecumFirmalarRequest
        {
            FirmaNo = firmaNo,
            ReceteNoListesi = receteNoListesi
        };
        return await PostAsync<FirmaManuelVademecumFirmalarRequest, object>(
            ApiRoutes.FirmaManuelVademecumBaslatSecilenReceteleriGonderPath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<FirmaManuelVademecumGonderimDurumResponse>> FirmaManuelVademecumGonderimDurumAsync(
        int firmaNo,
        CancellationToken cancellationToken = default)
    {
        var request = new FirmaManuelVademecumRequest { FirmaNo = firmaNo };
        return await PostAsync<FirmaManuelVademecumRequest, FirmaManuelVademecumGonderimDurumResponse>(
            ApiRoutes.FirmaManuelVademecumGonderimDurumPath,
            request,
            cancellationToken);
    }

    // ============================================
    // Vademecum Hesap Yönetimi
    // ============================================

    public async Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumHesabiOlmayanlarAsync(
        int? ilNo,
        int? ilceNo,
        string? search,
        int page,
        int pageSize,
        CancellationToken cancellationToken = default)
    {
        // Uses the same filter and paging shape as the manual firm list. This query and the next
        // one differ only in their route.
        var request = new VademecumHesapYonetimiFirmaListeRequest
        {
            IlNo = ilNo,
            IlceNo = ilceNo,
            Search = search,
            Page = page,
            PageSize = pageSize
        };
        return await PostAsync<VademecumHesapYonetimiFirmaListeRequest, VademecumHesapYonetimiListeResponse>(
            ApiRoutes.VademecumHesabiOlmayanlarPath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumHesabiOlanlarAsync(
        int? ilNo,
        int? ilceNo,
        string? search,
        int page,
        int pageSize,
        CancellationToken cancellationToken = default)
    {
        var request = new VademecumHesapYonetimiFirmaListeRequest
        {
            IlNo = ilNo,
            IlceNo = ilceNo,
            Search = search,
            Page = page,
            PageSize = pageSize
        };
        return await PostAsync<VademecumHesapYonetimiFirmaListeRequest, VademecumHesapYonetimiListeResponse>(
            ApiRoutes.VademecumHesabiOlanlarPath,
            request,
            cancellationToken);
    }

    public async Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumOlusturulamayanlarAsync(
        int? ilNo,
        int? ilceNo,
        string hataTipi,
        string? search,
        int page,
        int pageSize,
        CancellationToken cancellationToken = default)
    {
        // Adds the HataTipi string to the usual filter and paging fields and passes it through
        // unchecked. The reply type is shared with the two account lists above.
        var request = new VademecumHesapVademecumOlusturulamayanlarRequest
        {
            IlNo = ilNo,
            IlceNo = ilceNo,
            HataTipi = hataTipi,
            Search = search,
            Page = page,
            PageSize = pageSize
        };
        return await PostAsync<VademecumHesapVademecumOlusturulamayanlarRequest, VademecumHesapYonetimiListeResponse>(
            ApiRoutes.VademecumOlusturulamayanlarPath,
            request,
            cancellationToken);
    }
}
