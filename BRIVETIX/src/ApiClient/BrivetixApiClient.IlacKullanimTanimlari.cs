/*
 * Maps typed client calls for many lookup resources onto the generic request helpers of this
 * partial client. Each public method is a one-line pass-through: it reads a route string from a
 * numbered Routes.StringTable accessor and hands it, with the id, the request object or both, and
 * the caller's cancellation token, to ExecuteListRequest, ExecuteGetByIdRequest,
 * ExecuteCreateRequest, ExecuteUpdateRequest or ExecuteDeleteRequest. Methods that read the same
 * accessor form one resource group, so a group's list, lookup, create, update and delete calls all
 * target one route. The helper's type arguments fix the payload type inside the returned
 * ApiResponse. Nothing here holds state, so the calls are independent and may run in any order.
 */
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Fetches one RafOmru record by passing the CachedString32 route and the id to
    /// ExecuteGetByIdRequest. The helper's task is returned directly, not awaited, so no extra
    /// async state machine is created here. With id 7, the helper receives that route and 7, and
    /// the caller awaits an ApiResponse carrying a RafOmruDetailResponse. No range check is made on
    /// the id, so zero or negative values reach the helper unchanged.
    /// </summary>
    public Task<ApiResponse<RafOmruDetailResponse>> GetRafOmruByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<RafOmruDetailResponse>(Routes.StringTable.CachedString32(), id, cancellationToken);
    /// <summary>
    /// Create sends the whole request object on the same CachedString32 route. The first type
    /// argument makes the result carry a RafOmruDetailResponse and the second fixes the body type,
    /// so a create returns the detail shape rather than a bool. The request is not checked for null
    /// at this level.
    /// </summary>
    public Task<ApiResponse<RafOmruDetailResponse>> CreateRafOmruAsync(CreateRafOmruRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<RafOmruDetailResponse, CreateRafOmruRequest>(Routes.StringTable.CachedString32(), request, cancellationToken);
    /// <summary>
    /// Update passes the id apart from the body and reuses CreateRafOmruRequest as the body type.
    /// Any field added to the create request therefore also travels on updates. The result only
    /// carries a bool inside ApiResponse.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateRafOmruAsync(int id, CreateRafOmruRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateRafOmruRequest>(Routes.StringTable.CachedString32(), id, request, cancellationToken);
    /// <summary>
    /// Delete sends no body, only the route and the id. When the caller omits the cancellation
    /// token, it defaults to an uncancellable one.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteRafOmruAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString32(), id, cancellationToken);
    /// <summary>
    /// Starts the ReceteTur group. All five of its methods read CachedString33, so moving this
    /// resource means changing that one accessor. The list request object is forwarded untouched,
    /// so whatever filtering or paging it holds is decided by the caller and the helper.
    /// </summary>
    public Task<ApiResponse<ReceteTurListeResponse>> GetReceteTurListeAsync(ReceteTurListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<ReceteTurListeResponse, ReceteTurListeRequest>(Routes.StringTable.CachedString33(), request, cancellationToken);
    /// <summary>
    /// Same lookup pattern as RafOmru, but on CachedString33 with a ReceteTurDetailResponse
    /// payload.
    /// </summary>
    public Task<ApiResponse<ReceteTurDetailResponse>> GetReceteTurByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<ReceteTurDetailResponse>(Routes.StringTable.CachedString33(), id, cancellationToken);
    /// <summary>
    /// Returns the created ReceteTur as a detail response, not as a bool.
    /// </summary>
    public Task<ApiResponse<ReceteTurDetailResponse>> CreateReceteTurAsync(CreateReceteTurRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<ReceteTurDetailResponse, CreateReceteTurRequest>(Routes.StringTable.CachedString33(), request, cancellationToken);
    /// <summary>
    /// Reuses the create request type as the update body, as every update in this class does.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateReceteTurAsync(int id, CreateReceteTurRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateReceteTurRequest>(Routes.StringTable.CachedString33(), id, request, cancellationToken);
    /// <summary>
    /// The id alone identifies the ReceteTur record to remove; the result holds a bool.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteReceteTurAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString33(), id, cancellationToken);
    /// <summary>
    /// Starts the UrunTur group on CachedString34. Each accessor feeds the same helper parameter,
    /// so the compiler would not catch a method paired with another group's accessor. Such a call
    /// would reach a different resource's route.
    /// </summary>
    public Task<ApiResponse<UrunTurListeResponse>> GetUrunTurListeAsync(UrunTurListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<UrunTurListeResponse, UrunTurListeRequest>(Routes.StringTable.CachedString34(), request, cancellationToken);
    /// <summary>
    /// Looks up one UrunTur by id on the CachedString34 route.
    /// </summary>
    public Task<ApiResponse<UrunTurDetailResponse>> GetUrunTurByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<UrunTurDetailResponse>(Routes.StringTable.CachedString34(), id, cancellationToken);
    /// <summary>
    /// Creates a UrunTur and yields its detail response.
    /// </summary>
    public Task<ApiResponse<UrunTurDetailResponse>> CreateUrunTurAsync(CreateUrunTurRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<UrunTurDetailResponse, CreateUrunTurRequest>(Routes.StringTable.CachedString34(), request, cancellationToken);
    /// <summary>
    /// Updates the UrunTur with the given id, using the create body type.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateUrunTurAsync(int id, CreateUrunTurRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateUrunTurRequest>(Routes.StringTable.CachedString34(), id, request, cancellationToken);
    /// <summary>
    /// Deletes the UrunTur with the given id on the CachedString34 route.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteUrunTurAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString34(), id, cancellationToken);
    /// <summary>
    /// Starts the IlacFirma group, whose route comes from CachedString35. The list payload type is
    /// IlacFirmaListeResponse, which is distinct from the detail type returned by lookups and
    /// creates.
    /// </summary>
    public Task<ApiResponse<IlacFirmaListeResponse>> GetIlacFirmaListeAsync(IlacFirmaListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<IlacFirmaListeResponse, IlacFirmaListeRequest>(Routes.StringTable.CachedString35(), request, cancellationToken);
    /// <summary>
    /// Looks up one IlacFirma by id on CachedString35.
    /// </summary>
    public Task<ApiResponse<IlacFirmaDetailResponse>> GetIlacFirmaByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<IlacFirmaDetailResponse>(Routes.StringTable.CachedString35(), id, cancellationToken);
    /// <summary>
    /// Creates an IlacFirma and returns its detail shape.
    /// </summary>
    public Task<ApiResponse<IlacFirmaDetailResponse>> CreateIlacFirmaAsync(CreateIlacFirmaRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<IlacFirmaDetailResponse, CreateIlacFirmaRequest>(Routes.StringTable.CachedString35(), request, cancellationToken);
    /// <summary>
    /// Updates with CreateIlacFirmaRequest as the body; the result is only success as a bool.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateIlacFirmaAsync(int id, CreateIlacFirmaRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateIlacFirmaRequest>(Routes.StringTable.CachedString35(), id, request, cancellationToken);
    /// <summary>
    /// Deletes the IlacFirma with the given id on the CachedString35 route.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteIlacFirmaAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString35(), id, cancellationToken);
    /// <summary>
    /// Starts the UygulamaYolu group on CachedString36. The list, create and update calls each take
    /// their own typed request, so a request from another group cannot be passed by mistake.
    /// </summary>
    public Task<ApiResponse<UygulamaYoluListeResponse>> GetUygulamaYoluListeAsync(UygulamaYoluListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<UygulamaYoluListeResponse, UygulamaYoluListeRequest>(Routes.StringTable.CachedString36(), request, cancellationToken);
    /// <summary>
    /// Looks up one UygulamaYolu by id.
    /// </summary>
    public Task<ApiResponse<UygulamaYoluDetailResponse>> GetUygulamaYoluByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<UygulamaYoluDetailResponse>(Routes.StringTable.CachedString36(), id, cancellationToken);
    /// <summary>
    /// Creates an UygulamaYolu and yields its detail response.
    /// </summary>
    public Task<ApiResponse<UygulamaYoluDetailResponse>> CreateUygulamaYoluAsync(CreateUygulamaYoluRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<UygulamaYoluDetailResponse, CreateUygulamaYoluRequest>(Routes.StringTable.CachedString36(), request, cancellationToken);
    /// <summary>
    /// Update takes the id and the create-shaped body for UygulamaYolu.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateUygulamaYoluAsync(int id, CreateUygulamaYoluRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateUygulamaYoluRequest>(Routes.StringTable.CachedString36(), id, request, cancellationToken);
    /// <summary>
    /// Deletes the UygulamaYolu with the given id on the CachedString36 route.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteUygulamaYoluAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString36(), id, cancellationToken);
    /// <summary>
    /// Starts the YeniDoganKullanimTur group, which reads CachedString37 for all five of its
    /// operations.
    /// </summary>
    public Task<ApiResponse<YeniDoganKullanimTurListeResponse>> GetYeniDoganKullanimTurListeAsync(YeniDoganKullanimTurListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<YeniDoganKullanimTurListeResponse, YeniDoganKullanimTurListeRequest>(Routes.StringTable.CachedString37(), request, cancellationToken);
    /// <summary>
    /// Looks up a YeniDoganKullanimTur by id on CachedString37.
    /// </summary>
    public Task<ApiResponse<YeniDoganKullanimTurDetailResponse>> GetYeniDoganKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<YeniDoganKullanimTurDetailResponse>(Routes.StringTable.CachedString37(), id, cancellationToken);
    /// <summary>
    /// Creates a YeniDoganKullanimTur and returns its detail payload.
    /// </summary>
    public Task<ApiResponse<YeniDoganKullanimTurDetailResponse>> CreateYeniDoganKullanimTurAsync(CreateYeniDoganKullanimTurRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<YeniDoganKullanimTurDetailResponse, CreateYeniDoganKullanimTurRequest>(Routes.StringTable.CachedString37(), request, cancellationToken);
    /// <summary>
    /// Updates the YeniDoganKullanimTur with the given id, using the create request type as the
    /// body.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateYeniDoganKullanimTurAsync(int id, CreateYeniDoganKullanimTurRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateYeniDoganKullanimTurRequest>(Routes.StringTable.CachedString37(), id, request, cancellationToken);
    /// <summary>
    /// Deletes the YeniDoganKullanimTur with the given id on the CachedString37 route.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteYeniDoganKullanimTurAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString37(), id, cancellationToken);
    /// <summary>
    /// Starts the YaslilardaKullanimTur group on CachedString38. Its shape mirrors the
    /// YeniDoganKullanimTur group, with only the types and the accessor differing.
    /// </summary>
    public Task<ApiResponse<YaslilardaKullanimTurListeResponse>> GetYaslilardaKullanimTurListeAsync(YaslilardaKullanimTurListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<YaslilardaKullanimTurListeResponse, YaslilardaKullanimTurListeRequest>(Routes.StringTable.CachedString38(), request, cancellationToken);
    /// <summary>
    /// Looks up one YaslilardaKullanimTur by id.
    /// </summary>
    public Task<ApiResponse<YaslilardaKullanimTurDetailResponse>> GetYaslilardaKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<YaslilardaKullanimTurDetailResponse>(Routes.StringTable.CachedString38(), id, cancellationToken);
    /// <summary>
    /// Creates a YaslilardaKullanimTur and returns its detail response.
    /// </summary>
    public Task<ApiResponse<YaslilardaKullanimTurDetailResponse>> CreateYaslilardaKullanimTurAsync(CreateYaslilardaKullanimTurRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<YaslilardaKullanimTurDetailResponse, CreateYaslilardaKullanimTurRequest>(Routes.StringTable.CachedString38(), request, cancellationToken);
    public Task<ApiResponse<bool>> UpdateYaslilardaKullanimTurAsync(int id, CreateYaslilardaKullanimTurRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateYaslilardaKullanimTurRequest>(Routes.StringTable.CachedString38(), id, request, cancellationToken);
    /// <summary>
    /// Deletes the YaslilardaKullanimTur with the given id on the CachedString38 route.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteYaslilardaKullanimTurAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString38(), id, cancellationToken);
    /// <summary>
    /// Starts the YetiskinlerdeKullanimTur group, whose route comes from CachedString39.
    /// </summary>
    public Task<ApiResponse<YetiskinlerdeKullanimTurListeResponse>> GetYetiskinlerdeKullanimTurListeAsync(YetiskinlerdeKullanimTurListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<YetiskinlerdeKullanimTurListeResponse, YetiskinlerdeKullanimTurListeRequest>(Routes.StringTable.CachedString39(), request, cancellationToken);
    /// <summary>
    /// Looks up one YetiskinlerdeKullanimTur by id on CachedString39.
    /// </summary>
    public Task<ApiResponse<YetiskinlerdeKullanimTurDetailResponse>> GetYetiskinlerdeKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<YetiskinlerdeKullanimTurDetailResponse>(Routes.StringTable.CachedString39(), id, cancellationToken);
    public Task<ApiResponse<YetiskinlerdeKullanimTurDetailResponse>> CreateYetiskinlerdeKullanimTurAsync(CreateYetiskinlerdeKullanimTurRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<YetiskinlerdeKullanimTurDetailResponse, CreateYetiskinlerdeKullanimTurRequest>(Routes.StringTable.CachedString39(), request, cancellationToken);
    /// <summary>
    /// Updates with the create request type as the body and returns a bool.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateYetiskinlerdeKullanimTurAsync(int id, CreateYetiskinlerdeKullanimTurRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateYetiskinlerdeKullanimTurRequest>(Routes.StringTable.CachedString39(), id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteYetiskinlerdeKullanimTurAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString39(), id, cancellationToken);
    /// <summary>
    /// Starts the IlacKullanimAmac group on CachedString40. The list request object is forwarded as
    /// given, with no defaults filled in here.
    /// </summary>
    public Task<ApiResponse<IlacKullanimAmacListeResponse>> GetIlacKullanimAmacListeAsync(IlacKullanimAmacListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<IlacKullanimAmacListeResponse, IlacKullanimAmacListeRequest>(Routes.StringTable.CachedString40(), request, cancellationToken);
    /// <summary>
    /// Looks up an IlacKullanimAmac by id on CachedString40.
    /// </summary>
    public Task<ApiResponse<IlacKullanimAmacDetailResponse>> GetIlacKullanimAmacByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<IlacKullanimAmacDetailResponse>(Routes.StringTable.CachedString40(), id, cancellationToken);
    public Task<ApiResponse<IlacKullanimAmacDetailResponse>> CreateIlacKullanimAmacAsync(CreateIlacKullanimAmacRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<IlacKullanimAmacDetailResponse, CreateIlacKullanimAmacRequest>(Routes.StringTable.CachedString40(), request, cancellationToken);
    /// <summary>
    /// Updates the IlacKullanimAmac with the given id, using the create body type.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateIlacKullanimAmacAsync(int id, CreateIlacKullanimAmacRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateIlacKullanimAmacRequest>(Routes.StringTable.CachedString40(), id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteIlacKullanimAmacAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString40(), id, cancellationToken);
    /// <summary>
    /// Starts the IlacBesinEtkilesimi group on CachedString41, following the same five-call pattern
    /// as the groups above.
    /// </summary>
    public Task<ApiResponse<IlacBesinEtkilesimiListeResponse>> GetIlacBesinEtkilesimiListeAsync(IlacBesinEtkilesimiListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<IlacBesinEtkilesimiListeResponse, IlacBesinEtkilesimiListeRequest>(Routes.StringTable.CachedString41(), request, cancellationToken);
    public Task<ApiResponse<IlacBesinEtkilesimiDetailResponse>> GetIlacBesinEtkilesimiByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<IlacBesinEtkilesimiDetailResponse>(Routes.StringTable.CachedString41(), id, cancellationToken);
    /// <summary>
    /// Creates an IlacBesinEtkilesimi and returns its detail shape.
    /// </summary>
    public Task<ApiResponse<IlacBesinEtkilesimiDetailResponse>> CreateIlacBesinEtkilesimiAsync(CreateIlacBesinEtkilesimiRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<IlacBesinEtkilesimiDetailResponse, CreateIlacBesinEtkilesimiRequest>(Routes.StringTable.CachedString41(), request, cancellationToken);
    public Task<ApiResponse<bool>> UpdateIlacBesinEtkilesimiAsync(int id, CreateIlacBesinEtkilesimiRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateIlacBesinEtkilesimiRequest>(Routes.StringTable.CachedString41(), id, request, cancellationToken);
    /// <summary>
    /// Deletes the IlacBesinEtkilesimi with the given id on the CachedString41 route.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteIlacBesinEtkilesimiAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString41(), id, cancellationToken);
    /// <summary>
    /// Starts the IlacIlacEtkilesimi group, whose route comes from CachedString42.
    /// </summary>
    public Task<ApiResponse<IlacIlacEtkilesimiListeResponse>> GetIlacIlacEtkilesimiListeAsync(IlacIlacEtkilesimiListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<IlacIlacEtkilesimiListeResponse, IlacIlacEtkilesimiListeRequest>(Routes.StringTable.CachedString42(), request, cancellationToken);
    /// <summary>
    /// Looks up one IlacIlacEtkilesimi by id.
    /// </summary>
    public Task<ApiResponse<IlacIlacEtkilesimiDetailResponse>> GetIlacIlacEtkilesimiByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<IlacIlacEtkilesimiDetailResponse>(Routes.StringTable.CachedString42(), id, cancellationToken);
    public Task<ApiResponse<IlacIlacEtkilesimiDetailResponse>> CreateIlacIlacEtkilesimiAsync(CreateIlacIlacEtkilesimiRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<IlacIlacEtkilesimiDetailResponse, CreateIlacIlacEtkilesimiRequest>(Routes.StringTable.CachedString42(), request, cancellationToken);
    /// <summary>
    /// Updates with the create-shaped body and returns a bool.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateIlacIlacEtkilesimiAsync(int id, CreateIlacIlacEtkilesimiRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateIlacIlacEtkilesimiRequest>(Routes.StringTable.CachedString42(), id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteIlacIlacEtkilesimiAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString42(), id, cancellationToken);
    /// <summary>
    /// Starts the IlacKesinlikleKullanilmama group on CachedString43.
    /// </summary>
    public Task<ApiResponse<IlacKesinlikleKullanilmamaListeResponse>> GetIlacKesinlikleKullanilmamaListeAsync(IlacKesinlikleKullanilmamaListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<IlacKesinlikleKullanilmamaListeResponse, IlacKesinlikleKullanilmamaListeRequest>(Routes.StringTable.CachedString43(), request, cancellationToken);
    public Task<ApiResponse<IlacKesinlikleKullanilmamaDetailResponse>> GetIlacKesinlikleKullanilmamaByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<IlacKesinlikleKullanilmamaDetailResponse>(Routes.StringTable.CachedString43(), id, cancellationToken);
    /// <summary>
    /// Creates an IlacKesinlikleKullanilmama and returns its detail response.
    /// </summary>
    public Task<ApiResponse<IlacKesinlikleKullanilmamaDetailResponse>> CreateIlacKesinlikleKullanilmamaAsync(CreateIlacKesinlikleKullanilmamaRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<IlacKesinlikleKullanilmamaDetailResponse, CreateIlacKesinlikleKullanilmamaRequest>(Routes.StringTable.CachedString43(), request, cancellationToken);
    public Task<ApiResponse<bool>> UpdateIlacKesinlikleKullanilmamaAsync(int id, CreateIlacKesinlikleKullanilmamaRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateIlacKesinlikleKullanilmamaRequest>(Routes.StringTable.CachedString43(), id, request, cancellationToken);
    /// <summary>
    /// Deletes the IlacKesinlikleKullanilmama with the given id on the CachedString43 route.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteIlacKesinlikleKullanilmamaAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString43(), id, cancellationToken);
    /// <summary>
    /// Starts the IlacKullanimSekil group, which reads CachedString44.
    /// </summary>
    public Task<ApiResponse<IlacKullanimSekilListeResponse>> GetIlacKullanimSekilListeAsync(IlacKullanimSekilListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<IlacKullanimSekilListeResponse, IlacKullanimSekilListeRequest>(Routes.StringTable.CachedString44(), request, cancellationToken);
    public Task<ApiResponse<IlacKullanimSekilDetailResponse>> GetIlacKullanimSekilByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<IlacKullanimSekilDetailResponse>(Routes.StringTable.CachedString44(), id, cancellationToken);
    /// <summary>
    /// Creates an IlacKullanimSekil and yields its detail payload.
    /// </summary>
    public Task<ApiResponse<IlacKullanimSekilDetailResponse>> CreateIlacKullanimSekilAsync(CreateIlacKullanimSekilRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<IlacKullanimSekilDetailResponse, CreateIlacKullanimSekilRequest>(Routes.StringTable.CachedString44(), request, cancellationToken);
    public Task<ApiResponse<bool>> UpdateIlacKullanimSekilAsync(int id, CreateIlacKullanimSekilRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateIlacKullanimSekilRequest>(Routes.StringTable.CachedString44(), id, request, cancellationToken);
    /// <summary>
    /// Deletes the IlacKullanimSekil with the given id on the CachedString44 route.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteIlacKullanimSekilAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString44(), id, cancellationToken);
    /// <summary>
    /// Starts the IlacSaklamaKosullari group on CachedString45.
    /// </summary>
    public Task<ApiResponse<IlacSaklamaKosullariListeResponse>> GetIlacSaklamaKosullariListeAsync(IlacSaklamaKosullariListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<IlacSaklamaKosullariListeResponse, IlacSaklamaKosullariListeRequest>(Routes.StringTable.CachedString45(), request, cancellationToken);
    /// <summary>
    /// Looks up one IlacSaklamaKosullari by id on CachedString45.
    /// </summary>
    public Task<ApiResponse<IlacSaklamaKosullariDetailResponse>> GetIlacSaklamaKosullariByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<IlacSaklamaKosullariDetailResponse>(Routes.StringTable.CachedString45(), id, cancellationToken);
    public Task<ApiResponse<IlacSaklamaKosullariDetailResponse>> CreateIlacSaklamaKosullariAsync(CreateIlacSaklamaKosullariRequest request, CancellationToken cancellationToken = default) => ExecuteCreateRequest<IlacSaklamaKosullariDetailResponse, CreateIlacSaklamaKosullariRequest>(Routes.StringTable.CachedString45(), request, cancellationToken);
    /// <summary>
    /// Updates the IlacSaklamaKosullari with the given id, using the create request type as the
    /// body.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateIlacSaklamaKosullariAsync(int id, CreateIlacSaklamaKosullariRequest request, CancellationToken cancellationToken = default) => ExecuteUpdateRequest<CreateIlacSaklamaKosullariRequest>(Routes.StringTable.CachedString45(), id, request, cancellationToken);
    /// <summary>
    /// Deletes the IlacSaklamaKosullari with the given id on the CachedString45 route.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteIlacSaklamaKosullariAsync(int id, CancellationToken cancellationToken = default) => ExecuteDeleteRequest(Routes.StringTable.CachedString45(), id, cancellationToken);
    /// <summary>
    /// Lists IlacUyariOnlem entries on the CachedString46 route, forwarding the typed list request
    /// unchanged.
    /// </summary>
    public Task<ApiResponse<IlacUyariOnlemListeResponse>> GetIlacUyariOnlemListeAsync(IlacUyariOnlemListeRequest request, CancellationToken cancellationToken = default) => ExecuteListRequest<IlacUyariOnlemListeResponse, IlacUyariOnlemListeRequest>(Routes.StringTable.CachedString46(), request, cancellationToken);
    /// <summary>
    /// Looks up one IlacUyariOnlem by id on the same CachedString46 route. As with every lookup
    /// here, the id is passed to ExecuteGetByIdRequest without any check.
    /// </summary>
    public Task<ApiResponse<IlacUyariOnlemDetailResponse>> GetIlacUyariOnlemByIdAsync(int id, CancellationToken cancellationToken = default) => ExecuteGetByIdRequest<IlacUyariOnlemDetailResponse>(Routes.StringTable.CachedString46(), id, cancellationToken);
}
