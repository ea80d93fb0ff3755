using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

/// <summary>BRIVETIX uygulama API istemci abstraction.</summary>
public interface IBrivetixApiClient
{
    Task<ApiResponse<object>> CheckConnectionAsync(int firmaNo, CancellationToken cancellationToken = default);
    Task<ApiResponse<object>> TestRunAsync(CancellationToken cancellationToken = default);

    // Connect and check the server
    Task<bool> PingAsync(CancellationToken cancellationToken = default);
    Task<bool> CheckServerConnectionAsync(CancellationToken cancellationToken = default);

    // Sign in and out of the panel
    Task<ApiResponse<LoginResponse>> LoginAsync(string username, string password, bool rememberMe, CancellationToken cancellationToken = default);
    void SetBearerToken(string token);
    Task<ApiResponse<object>> ValidateTokenAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<object>> RecordPanelLogoutAsync(CancellationToken cancellationToken = default);

    // Dashboard summary
    Task<ApiResponse<DashboardOzetResponse>> GetDashboardOzetAsync(CancellationToken cancellationToken = default);

    // Users, roles and permissions
    Task<ApiResponse<IReadOnlyList<UserListItemResponse>>> GetUsersAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<UserDetailResponse>> GetUserByIdAsync(int userId, CancellationToken cancellationToken = default);
    Task<ApiResponse<UserDetailResponse>> CreateUserAsync(CreateUserRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<UserDetailResponse>> UpdateUserAsync(int userId, UpdateUserRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<RoleListItemResponse>>> GetRolesAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<PermissionsResponse>> GetRolePermissionsAsync(int roleId, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateRolePermissionsAsync(int roleId, IReadOnlyList<string> permissions, CancellationToken cancellationToken = default);
    Task<ApiResponse<UserPermissionsDetailResponse>> GetUserPermissionsAsync(int userId, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateUserPermissionsAsync(int userId, IReadOnlyList<UserPermissionItem>? permissions, CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<PermissionCatalogItemResponse>>> GetPermissionCatalogAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> CopyUserPermissionsAsync(int targetUserId, int sourceUserId, string mode, CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<int>>> GetUserIdsByRoleAsync(int roleId, CancellationToken cancellationToken = default);
    Task<ApiResponse<PermissionsResponse>> GetCurrentUserPermissionsAsync(CancellationToken cancellationToken = default);

    // Firms and their settings
    Task<ApiResponse<FirmaListeResponse>> GetFirmaListeAsync(FirmaListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<FirmaDetailResponse>> GetFirmaByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<FirmaDetailResponse>> CreateFirmaAsync(CreateFirmaRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateFirmaAsync(int id, CreateFirmaRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteFirmaAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<AyarListeResponse>> GetFirmaAyarAsync(int firmaNo, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateFirmaAyarAsync(int firmaNo, SaveAyarDegerleriRequest request, CancellationToken cancellationToken = default);

    // Firm branches
    Task<ApiResponse<FirmaSubeListeResponse>> GetFirmaSubeListeAsync(FirmaSubeListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<FirmaSubeDetailResponse>> GetFirmaSubeByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<FirmaSubeDetailResponse>> CreateFirmaSubeAsync(CreateFirmaSubeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateFirmaSubeAsync(int id, CreateFirmaSubeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteFirmaSubeAsync(int id, CancellationToken cancellationToken = default);

    // Client installations (istemci) and their settings
    Task<ApiResponse<IstemciListeResponse>> GetIstemciListeAsync(IstemciListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<IstemciDetailResponse>> GetIstemciByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<IstemciDetailResponse>> CreateIstemciAsync(CreateIstemciRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateIstemciAsync(int id, CreateIstemciRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteIstemciAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<AyarListeResponse>> GetIstemciAyarAsync(int istemciNo, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateIstemciAyarAsync(int istemciNo, SaveAyarDegerleriRequest request, CancellationToken cancellationToken = default);

    // Firm licences
    Task<ApiResponse<FirmaLisansListeResponse>> GetFirmaLisansListeAsync(FirmaLisansListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<FirmaLisansDetailResponse>> GetFirmaLisansByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<FirmaLisansDetailResponse>> CreateFirmaLisansAsync(CreateFirmaLisansRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateFirmaLisansAsync(int id, CreateFirmaLisansRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteFirmaLisansAsync(int id, CancellationToken cancellationToken = default);

    // Dealers (bayi)
    Task<ApiResponse<BayiListeResponse>> GetBayiListeAsync(BayiListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<BayiDetailResponse>> GetBayiByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<BayiDetailResponse>> CreateBayiAsync(CreateBayiRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateBayiAsync(int id, CreateBayiRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteBayiAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<BayiListeResponse>?> BayiListeAsync(BayiListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<BayiDetailResponse>?> BayiDetayAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>?> BayiVeriGonderebilirAsync(int id, bool veriGonderebilir, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>?> BayiSnAraligiGuncelleAsync(int id, int? minSn, int? maxSn, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>?> BayiBilgilendirmeAktarGuncelleAsync(int id, DateTime? tarih, CancellationToken cancellationToken = default);
    Task<ApiResponse<int>?> BayiBilgilendirmeAktarTopluGuncelleAsync(DateTime? tarih, IReadOnlyList<int>? firmaNoListesi = null, bool? veriGonderebilir = null, int? minSn = null, int? maxSn = null, CancellationToken cancellationToken = default);
    Task<ApiResponse<int>?> BayiVeriGonderebilirTopluGuncelleAsync(bool veriGonderebilir, IReadOnlyList<int>? firmaNoListesi = null, CancellationToken cancellationToken = default);
    Task<ApiResponse<BilgilendirmeDetailResponse>?> BayiBilgilendirmeDetayAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>?> BayiSelectListAsync(string? search = null, CancellationToken cancellationToken = default);

    // General settings and cache server state
    Task<ApiResponse<GenelAyarListeResponse>> GetGenelAyarListeAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateGenelAyarAsync(int id, GenelAyarGuncelleRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<RedisDurumResponse>> GetRedisDurumAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<RedisBaglantiTestResponse>> RedisBaglantiTestAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<RedisBaglantiTestResponse>> RedisYenidenBaglanAsync(CancellationToken cancellationToken = default);

    // Cache keys
    Task<ApiResponse<RedisKeyListeResponse>> GetRedisKeysAsync(string pattern, int page = 1, int pageSize = 25, bool includeTotal = false, CancellationToken cancellationToken = default);
    Task<ApiResponse<RedisKeyDetailResponse>> GetRedisKeyDetailAsync(string key, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteRedisKeyAsync(string key, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteCacheByKeyAsync(string key, CancellationToken cancellationToken = default);
    Task<ApiResponse<RedisPatternSilResponse>> RedisPatternSilAsync(RedisPatternSilRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<RedisPatternSilResponse>> RedisTemizlePrefixAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<RedisPatternSilResponse>> RedisTemizleTumuAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<RedisDurumResponse>> RedisCacheDurumAsync(RedisCacheDurumRequest request, CancellationToken cancellationToken = default);

    // Drug catalogue
    Task<ApiResponse<IlacListeResponse>> GetIlacListeAsync(IlacListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<IlacDetailResponse>> GetIlacByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<IlacDetailResponse>> CreateIlacAsync(CreateIlacRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateIlacAsync(int id, CreateIlacRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteIlacAsync(int id, CancellationToken cancellationToken = default);

    // Drug recommendations to firms
    Task<ApiResponse<IlacFirmaTavsiyeListeResponse>> GetIlacFirmaTavsiyeListeAsync(IlacFirmaTavsiyeListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<IlacFirmaTavsiyeListeResponse>> IlacFirmaTavsiyeListeAsync(IlacFirmaTavsiyeListeRequest? request = null, CancellationToken cancellationToken = default);
    Task<ApiResponse<IlacFirmaTavsiyeDetailResponse>> GetIlacFirmaTavsiyeByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<IlacFirmaTavsiyeDetailResponse>> CreateIlacFirmaTavsiyeAsync(CreateIlacFirmaTavsiyeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateIlacFirmaTavsiyeAsync(int id, CreateIlacFirmaTavsiyeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteIlacFirmaTavsiyeAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<int>> DeleteIlacFirmaTavsiyeBulkAsync(IlacFirmaTavsiyeTopluSilRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<int>> BulkDeleteIlacFirmaTavsiyeAsync(IlacFirmaTavsiyeTopluSilRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<int>>> GetIlacFirmaTavsiyeSecimIdsAsync(IlacFirmaTavsiyeSecimIdsRequest request, CancellationToken cancellationToken = default);

    // Drug reference tables
    Task<ApiResponse<AtcListeResponse>> GetAtcListeAsync(AtcListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<AtcDetailResponse>> GetAtcByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<AtcDetailResponse>> CreateAtcAsync(CreateAtcRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateAtcAsync(int id, CreateAtcRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteAtcAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<CocuklardaKullanimTurTurListeResponse>> GetCocuklardaKullanimTurTurListeAsync(CocuklardaKullanimTurTurListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<CocuklardaKullanimTurTurDetailResponse>> GetCocuklardaKullanimTurTurByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<CocuklardaKullanimTurTurDetailResponse>> CreateCocuklardaKullanimTurTurAsync(CreateCocuklardaKullanimTurTurRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateCocuklardaKullanimTurTurAsync(int id, CreateCocuklardaKullanimTurTurRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteCocuklardaKullanimTurTurAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<DozajTurListeResponse>> GetDozajTurListeAsync(DozajTurListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<DozajTurDetailResponse>> GetDozajTurByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<DozajTurDetailResponse>> CreateDozajTurAsync(CreateDozajTurRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateDozajTurAsync(int id, CreateDozajTurRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteDozajTurAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<DozAsimListeResponse>> GetDozAsimListeAsync(DozAsimListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<DozAsimDetailResponse>> GetDozAsimByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<DozAsimDetailResponse>> CreateDozAsimAsync(CreateDozAsimRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateDozAsimAsync(int id, CreateDozAsimRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteDozAsimAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<DozUnutumListeResponse>> GetDozUnutumListeAsync(DozUnutumListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<DozUnutumDetailResponse>> GetDozUnutumByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<DozUnutumDetailResponse>> CreateDozUnutumAsync(CreateDozUnutumRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateDozUnutumAsync(int id, CreateDozUnutumRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteDozUnutumAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<EmzirenKullanimTurListeResponse>> GetEmzirenKullanimTurListeAsync(EmzirenKullanimTurListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<EmzirenKullanimTurDetailResponse>> GetEmzirenKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<EmzirenKullanimTurDetailResponse>> CreateEmzirenKullanimTurAsync(CreateEmzirenKullanimTurRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateEmzirenKullanimTurAsync(int id, CreateEmzirenKullanimTurRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteEmzirenKullanimTurAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<FarmasotikSekilListeResponse>> GetFarmasotikSekilListeAsync(FarmasotikSekilListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<FarmasotikSekilDetailResponse>> GetFarmasotikSekilByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<FarmasotikSekilDetailResponse>> CreateFarmasotikSekilAsync(CreateFarmasotikSekilRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateFarmasotikSekilAsync(int id, CreateFarmasotikSekilRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteFarmasotikSekilAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<GebelikKullanimTurListeResponse>> GetGebelikKullanimTurListeAsync(GebelikKullanimTurListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<GebelikKullanimTurDetailResponse>> GetGebelikKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<GebelikKullanimTurDetailResponse>> CreateGebelikKullanimTurAsync(CreateGebelikKullanimTurRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateGebelikKullanimTurAsync(int id, CreateGebelikKullanimTurRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteGebelikKullanimTurAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<HazirlamaListeResponse>> GetHazirlamaListeAsync(HazirlamaListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<HazirlamaDetailResponse>> GetHazirlamaByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<HazirlamaDetailResponse>> CreateHazirlamaAsync(CreateHazirlamaRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateHazirlamaAsync(int id, CreateHazirlamaRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteHazirlamaAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<KullanimTurListeResponse>> GetKullanimTurListeAsync(KullanimTurListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<KullanimTurDetailResponse>> GetKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<KullanimTurDetailResponse>> CreateKullanimTurAsync(CreateKullanimTurRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateKullanimTurAsync(int id, CreateKullanimTurRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteKullanimTurAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<MakinaAracListeResponse>> GetMakinaAracListeAsync(MakinaAracListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<MakinaAracDetailResponse>> GetMakinaAracByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<MakinaAracDetailResponse>> CreateMakinaAracAsync(CreateMakinaAracRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateMakinaAracAsync(int id, CreateMakinaAracRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteMakinaAracAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<IlacYanEtkiListeResponse>> GetIlacYanEtkiListeAsync(IlacYanEtkiListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<IlacYanEtkiDetailResponse>> GetIlacYanEtkiByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<IlacYanEtkiDetailResponse>> CreateIlacYanEtkiAsync(CreateIlacYanEtkiRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateIlacYanEtkiAsync(int id, CreateIlacYanEtkiRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteIlacYanEtkiAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<RafOmruListeResponse>> GetRafOmruListeAsync(RafOmruListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<IlacUyariOnlemDetailResponse>> CreateIlacUyariOnlemAsync(CreateIlacUyariOnlemRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateIlacUyariOnlemAsync(int id, CreateIlacUyariOnlemRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteIlacUyariOnlemAsync(int id, CancellationToken cancellationToken = default);

    // Consignments (emanet)
    Task<ApiResponse<EmanetListeResponse>> GetEmanetListeAsync(EmanetListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<EmanetDetailResponse>> GetEmanetByIdAsync(int id, CancellationToken cancellationToken = default);

    // Advertisements
    Task<ApiResponse<ReklamlarListeResponse>> GetReklamlarListeAsync(ReklamlarListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ReklamlarDetailResponse>> GetReklamlarByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<ReklamlarDetailResponse>> CreateReklamlarAsync(CreateReklamlarRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateReklamlarAsync(int id, CreateReklamlarRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteReklamlarAsync(int id, CancellationToken cancellationToken = default);

    // Announcements
    Task<ApiResponse<DuyurularListeResponse>> GetDuyurularListeAsync(DuyurularListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<DuyurularDetailResponse>> GetDuyurularByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<DuyurularDetailResponse>> CreateDuyurularAsync(CreateDuyurularRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateDuyurularAsync(int id, CreateDuyurularRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteDuyurularAsync(int id, CancellationToken cancellationToken = default);

    // Notices to firms and clients (bilgilendirme)
    Task<ApiResponse<BilgilendirmeListeResponse>> GetBilgilendirmeListeAsync(BilgilendirmeListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<BilgilendirmeDetailResponse>> GetBilgilendirmeByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<BilgilendirmeDetailResponse>> CreateBilgilendirmeAsync(CreateBilgilendirmeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<BilgilendirmeDetailResponse>> UpdateBilgilendirmeAsync(int id, CreateBilgilendirmeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteBilgilendirmeAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>> GetBilgilendirmeFirmaLookupAsync(string? search, CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>> GetBilgilendirmeIstemciLookupAsync(string? search, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> SetBilgilendirmeOkunduAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> CancelBilgilendirmeOkunduAsync(int id, CancellationToken cancellationToken = default);

    // Training videos
    Task<Shared.Models.ApiResponse<EgitimVideoListeResponse>> GetEgitimVideoListeAsync(EgitimVideoListeRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<EgitimVideoDetailResponse>> GetEgitimVideoByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<EgitimVideoDetailResponse>> CreateEgitimVideoAsync(SaveEgitimVideoRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<bool>> UpdateEgitimVideoAsync(int id, SaveEgitimVideoRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<bool>> DeleteEgitimVideoAsync(int id, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<bool>> ReorderEgitimVideolariAsync(ReorderEgitimVideolariRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<bool>> MoveEgitimVideoUpAsync(int id, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<bool>> MoveEgitimVideoDownAsync(int id, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<bool>> UpdateEgitimVideoSiraAsync(int id, UpdateEgitimVideoSiraRequest request, CancellationToken cancellationToken = default);

    // User notifications
    Task<ApiResponse<UserBildirimListeResponse>> GetUserBildirimListeAsync(UserBildirimListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<UserBildirimListeResponse>> PostUserBildirimListeAsync(UserBildirimListeRequest? request, CancellationToken cancellationToken = default);
    Task<ApiResponse<UserBildirimDetailResponse>> GetUserBildirimByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UserBildirimOkunmaDurumDegistirAsync(int userBildirimNo, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateUserNotificationStatusAsync(int userBildirimNo, CancellationToken cancellationToken = default);

    // Application updates
    Task<ApiResponse<UygulamaGuncellemeListeResponse>> GetUygulamaGuncellemeListeAsync(UygulamaGuncellemeListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<UygulamaGuncellemeListeResponse>> PostUygulamaGuncellemeListeAsync(UygulamaGuncellemeListeRequest? request, CancellationToken cancellationToken = default);
    Task<ApiResponse<UygulamaGuncellemeDetailResponse>> GetUygulamaGuncellemeByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<UygulamaGuncellemeDetailResponse>> CreateUygulamaGuncellemeAsync(CreateUygulamaGuncellemeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> UpdateUygulamaGuncellemeAsync(int id, CreateUygulamaGuncellemeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteUygulamaGuncellemeAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<UygulamaGuncellemeDetailResponse>> UploadGuncellemeDosyaAsync(int id, Stream fileStream, string fileName, CancellationToken cancellationToken = default);
    Task<ApiResponse<UygulamaGuncellemeDetailResponse>> VerifyUygulamaGuncellemeZipAsync(Stream fileStream, string fileName, int id, CancellationToken cancellationToken = default);
    Task<string?> IndirGuncellemeDosyaAsync(int guncellemeNo, string istemciAnahtar, string hedefDosyaYolu, Action<int, long, long>? indirmeIlerleme = null, CancellationToken cancellationToken = default);
    Task<string> DownloadGuncellemeDosyaIndirAsync(int guncellemeNo, string istemciAnahtar, string hedefDosyaYolu, Action<int, long, long>? indirmeIlerleme = null, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> FirmaGuncellemeAtaAsync(FirmaGuncellemeAtamaRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<FirmaGuncellemeAtamaResponse>>> GetGuncellemeAtamalarAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<GuncellemeFirmaAtamaListeResponse>> GetGuncellemeFirmaAtamaListeAsync(int id, GuncellemeFirmaAtamaListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<int>>> GetGuncellemeFirmaAtamaFirmaNolarAsync(int id, GuncellemeFirmaAtamaListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientGuncellemeKontrolResponse>> ClientGuncellemeKontrolAsync(string istemciAnahtar, string mevcutSurum, string? kanal = null, string? platform = null, string? arch = null, CancellationToken cancellationToken = default);
    Task<ApiResponse<KurulumSurumListResponse>> GetKurulumSurumlerAsync(string? kanal = null, string? platform = null, string? arch = null, CancellationToken cancellationToken = default);

    // Licence renewal packages
    Task<Shared.Models.ApiResponse<LisansYenilemePaketListeResponse>> GetLisansYenilemePaketListeAsync(LisansYenilemePaketListeRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<LisansYenilemePaketDetailResponse>> GetLisansYenilemePaketByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<LisansYenilemePaketDetailResponse>> CreateLisansYenilemePaketAsync(SaveLisansYenilemePaketRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<bool>> UpdateLisansYenilemePaketAsync(int id, SaveLisansYenilemePaketRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> DeleteLisansYenilemePaketAsync(int id, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<IReadOnlyList<ClientLisansYenilemePaketItemResponse>>> GetClientLisansYenilemePaketlerAsync(ClientLisansPaketlerRequest request, CancellationToken cancellationToken = default);

    // Licence orders paid by bank transfer
    Task<Shared.Models.ApiResponse<ClientLisansSiparisOlusturResponse>> CreateClientLisansSiparisAsync(ClientLisansSiparisOlusturRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<LisansHavaleSiparisListeResponse>> GetLisansSiparisListeAsync(LisansHavaleSiparisListeRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<LisansHavaleSiparisDetailResponse>> GetLisansSiparisByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<LisansHavaleSiparisDetailResponse>> GetLisansHavaleSiparisOfisDetailAsync(int id, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<LisansHavaleSiparisDetailResponse>> OnaylaLisansSiparisAsync(int id, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<LisansHavaleSiparisDetailResponse>> ReddetLisansSiparisAsync(int id, ReddetLisansHavaleSiparisRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<LisansHavaleSiparisDetailResponse>> UploadLisansSiparisBelgeAsync(int id, Stream fileStream, string fileName, CancellationToken cancellationToken = default);
    Task<ApiResponse<LisansHavaleSiparisDetailResponse>> DeleteLisansSiparisBelgeAsync(int id, CancellationToken cancellationToken = default);
    Task<(Stream Stream, string ContentType, string FileName)> DownloadLisansSiparisBelgeAsync(int id, CancellationToken cancellationToken = default);
    Task<ApiResponse<LisansHavaleSiparisDetailResponse>> VerifyLisansHavaleSiparisExcelAsync(Stream fileStream, string fileName, int id, CancellationToken cancellationToken = default);

    // Prescription panel
    Task<Shared.Models.ApiResponse<RecetePanelListeResponse>> GetRecetePanelListeAsync(RecetePanelListeRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<RecetePanelOzetResponse>> GetRecetePanelOzetAsync(RecetePanelOzetRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<RecetePanelDetailResponse>> GetRecetePanelByIdAsync(int id, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelIllerAsync(CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelFirmalarAsync(int? ilNo, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelSubelerAsync(int firmaNo, CancellationToken cancellationToken = default);

    // Manual sending of prescriptions to Vademecum
    Task<ApiResponse<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>> GetFirmaManuelVademecumIllerAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>> GetFirmaManuelVademecumIlcelerAsync(int ilNo, CancellationToken cancellationToken = default);
    Task<ApiResponse<FirmaManuelVademecumFirmalarResponse>> GetFirmaManuelVademecumFirmalarAsync(int? ilNo, int? ilceNo, string? search, int page, int pageSize, CancellationToken cancellationToken = default);
    Task<ApiResponse<FirmaManuelVademecumRecetelerResponse>> GetFirmaManuelVademecumRecetelerAsync(int firmaNo, CancellationToken cancellationToken = default);
    Task<ApiResponse<object>> FirmaManuelVademecumBaslatGonderimAsync(int firmaNo, CancellationToken cancellationToken = default);
    Task<ApiResponse<object>> FirmaManuelVademecumBaslatSecilenReceteleriGonderAsync(int firmaNo, IReadOnlyList<int> receteNoListesi, CancellationToken cancellationToken = default);
    Task<ApiResponse<FirmaManuelVademecumGonderimDurumResponse>> FirmaManuelVademecumGonderimDurumAsync(int firmaNo, CancellationToken cancellationToken = default);

    // Vademecum accounts of firms
    Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumHesabiOlmayanlarAsync(int? ilNo, int? ilceNo, string? search, int page, int pageSize, CancellationToken cancellationToken = default);
    Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumHesabiOlanlarAsync(int? ilNo, int? ilceNo, string? search, int page, int pageSize, CancellationToken cancellationToken = default);
    Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumOlusturulamayanlarAsync(int? ilNo, int? ilceNo, string hataTipi, string? search, int page, int pageSize, CancellationToken cancellationToken = default);
    Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumHesapYonetimiListAsync(int page = 1, int pageSize = 10, int? ilNo = null, int? ilceNo = null, string? hataTipi = null, string? search = null, CancellationToken cancellationToken = default);
    Task<ApiResponse<VademecumHesapYonetimiHataTipiGruplariResponse>> GetVademecumHataTipiGruplariAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<object>> VademecumOlusturHesapAsync(int firmaNo, CancellationToken cancellationToken = default);
    Task<ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>> GetVademecumFirmaBilgiAsync(int firmaNo, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> VademecumGuncelleFirmaBilgiAsync(int firmaNo, string telefon, string cepTelefon, string ePosta, string vergiNumarasi, CancellationToken cancellationToken = default);
    Task<ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>> GetVademecumHataDetayAsync(int firmaNo, CancellationToken cancellationToken = default);

    // Firms' data-sending settings
    Task<ApiResponse<FirmaVeriGonderimListeResponse>> GetFirmaVeriGonderimListeAsync(int? ilNo, string? lisansDurum, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> FirmaToggleVeriGonderimAsync(int id, bool veriGonderebilir, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> FirmaSetReceteBeklemeAraligiAsync(int id, int? minSn, int? maxSn, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> FirmaSetReceteTarihFiltresiAsync(int id, DateTime? tarih, CancellationToken cancellationToken = default);
    Task<ApiResponse<int>> FirmaTopluVeriGonderimAyarAsync(bool veriGonderebilir, IReadOnlyList<int> firmaNoListesi, CancellationToken cancellationToken = default);
    Task<ApiResponse<int>> FirmaTopluGonderimAyarlariAsync(bool? veriGonderebilir, int? minSn, int? maxSn, DateTime? tarih, IReadOnlyList<int> firmaNoListesi, CancellationToken cancellationToken = default);
    Task<ApiResponse<FirmaVeriGonderimListeResponse>> GetVeriGonderimListesiAsync(int? ilNo, string? lisansDurum, CancellationToken cancellationToken = default);

    // Desktop client: account and settings
    Task<Shared.Models.ApiResponse<ClientHesapResponse>> GetClientHesapAsync(string istemciAnahtar, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<bool>> UpdateClientHesapAsync(ClientHesapUpdateRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<IReadOnlyList<IlIlceLookupItemResponse>>> GetClientHesapIllerAsync(CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<IReadOnlyList<IlIlceLookupItemResponse>>> GetClientHesapIlcelerAsync(int ilNo, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<ClientProfilFotoUploadResponse>> UploadClientProfilFotoAsync(string istemciAnahtar, Stream jpegStream, string fileName, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientProfilFotoUploadResponse>> UploadClientProfilePhotoAsync(Stream jpegStream, string fileName, string istemciAnahtar, CancellationToken cancellationToken = default);
    Task<ApiResponse<AyarListeResponse>> GetClientFirmaAyarAsync(string istemciAnahtar, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> SaveClientFirmaAyarAsync(ClientAyarRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<AyarListeResponse>> GetClientIstemciAyarAsync(string istemciAnahtar, CancellationToken cancellationToken = default);
    Task<ApiResponse<int>> SaveClientIstemciAyarAsync(ClientAyarRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<SyncAyarDefaultsResponse>> SyncClientAyarDefaultsAsync(ClientAyarRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientFirmaVeriGonderimResponse>> GetClientFirmaVeriGonderimAsync(string istemciAnahtar, CancellationToken cancellationToken = default);

    // Desktop client: drug information and feedback
    Task<ApiResponse<ClientIlacAraResponse>> SearchClientIlacAsync(ClientIlacAraRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientIlacBilgilendirmeResponse>> GetClientIlacBilgilendirmeAsync(ClientIlacBilgilendirmeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientIlacKullanimBilgiResponse>> GetClientIlacKullanimBilgiAsync(ClientIlacKullanimBilgiRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> GetClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeGetRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientIlacTarifOzellestirmeListeResponse>> GetClientIlacTarifOzellestirmeListeAsync(ClientIlacTarifOzellestirmeListeRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> SaveClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeSaveRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> DeleteClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeDeleteRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientIlacTarifOzellestirmeTopluSilResponse>> BulkDeleteClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeTopluSilRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientIlacGeriBildirimResponse>> CreateClientIlacGeriBildirimAsync(ClientIlacGeriBildirimRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<ClientIlacGeriBildirimDurumResponse>> GetClientIlacGeriBildirimDurumAsync(ClientIlacGeriBildirimDurumRequest request, CancellationToken cancellationToken = default);

    // Desktop client: prescriptions
    Task<ApiResponse<ClientReceteKaydetResponse>> SaveClientReceteAsync(ClientReceteKaydetRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<IReadOnlyList<ClientReceteOzetResponse>>> GetClientReceteListeAsync(string istemciAnahtar, int take = 50, CancellationToken cancellationToken = default);
    Task<ApiResponse<ClientReceteDetayResponse>> GetClientReceteByIdAsync(string istemciAnahtar, int receteNo, CancellationToken cancellationToken = default);

    // Desktop client: notices and consignments
    Task<ApiResponse<ClientBilgilendirmeListeResponse>> GetClientBilgilendirmeListeAsync(string istemciAnahtar, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> MarkClientBilgilendirmeOkunduAsync(int bilgilendirmeNo, ClientBilgilendirmeOkunduRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<bool>> SetClientBilgilendirmeOkunduAsync(int bilgilendirmeNo, ClientBilgilendirmeOkunduRequest request, CancellationToken cancellationToken = default);
    Task<Shared.Models.ApiResponse<ClientEmanetVerResponse>> CreateClientEmanetVerAsync(ClientEmanetVerRequest request, CancellationToken cancellationToken = default);

    // Legacy data sync
    Task<ApiResponse<LegacySyncStatusResponse>> GetLegacySyncStatusAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<LegacySyncDryRunResponse>> LegacySyncDryRunAsync(LegacySyncDryRunRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<LegacySyncStartResponse>> LegacySyncStartAsync(LegacySyncStartRequest request, CancellationToken cancellationToken = default);
    Task<ApiResponse<object>> LegacySyncCancelAsync(Guid runId, CancellationToken cancellationToken = default);
    Task<ApiResponse<LegacySyncTestSourceResponse>> LegacySyncTestSourceAsync(CancellationToken cancellationToken = default);
    Task<ApiResponse<LegacySyncTestSourceResponse>> SyncTestSourceLegacyAsync(CancellationToken cancellationToken = default);
}
