/*
 * Wraps server calls for Client notices, User notices and eleven tables with list, by-id, create,
 * update and delete calls, plus a list-only call for RafOmru. Each public method picks an endpoint
 * constant and adds an id or key as a path segment where needed. It then either calls
 * GetHttpClient directly or hands off to one of five private helpers that fix the verb: POST with
 * a JSON body for list and create, GET for by-id, PUT for update and DELETE for delete. Every path
 * ends the same way: the reply body is read as a string and passed with the status code to
 * ParseResponse.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.ApiClient.Constants;
using DozajTur = BRIVETIX.ApiClient.Constants.ApiEndpoints.DozajTur;
using MakinaArac = BRIVETIX.ApiClient.Constants.ApiEndpoints.MakinaArac;
using FarmasotikSekil = BRIVETIX.ApiClient.Constants.ApiEndpoints.FarmasotikSekil;
using Hazirlama = BRIVETIX.ApiClient.Constants.ApiEndpoints.Hazirlama;
using CocuklardaKullanimTur = BRIVETIX.ApiClient.Constants.ApiEndpoints.CocuklardaKullanimTur;
using KullanimTur = BRIVETIX.ApiClient.Constants.ApiEndpoints.KullanimTur;
using EmzirenKullanimTur = BRIVETIX.ApiClient.Constants.ApiEndpoints.EmzirenKullanimTur;
using GebelikKullanimTur = BRIVETIX.ApiClient.Constants.ApiEndpoints.GebelikKullanimTur;
using DozUnutum = BRIVETIX.ApiClient.Constants.ApiEndpoints.DozUnutum;
using DozAsim = BRIVETIX.ApiClient.Constants.ApiEndpoints.DozAsim;
using RafOmru = BRIVETIX.ApiClient.Constants.ApiEndpoints.RafOmru;

namespace BRIVETIX.ApiClient;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
/// <summary>
/// BRIVETIX Api client implementation
/// </summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    // ==================== CLIENT METODLARI (Hekim/Eczacı) ====================

    public async Task<ApiResponse<ClientBilgilendirmeListeResponse>> GetClientBilgilendirmeListeAsync(
        string istemciAnahtar,
        CancellationToken cancellationToken = default)
    {
        // The key is escaped with Uri.EscapeDataString so characters such as "/", "?" or a space
        // stay inside one path segment; for example "ab/c d" becomes "ab%2Fc%20d". A null key
        // makes EscapeDataString throw ArgumentNullException before any request is sent.
        var endpoint = $"{ApiEndpoints.Client.Bilgilendirme}/{Uri.EscapeDataString(istemciAnahtar)}";
        
        // This is a GET with the key in the path and no body, so no paging or sort values reach
        // the server for this list. "using var" disposes the response when the method returns,
        // which is after the body has been read below.
        using var response = await GetHttpClient().GetAsync(endpoint, cancellationToken);
        
        // There is no status check here. A 4xx or 5xx reply is passed to ParseResponse in the same
        // way as a 2xx, together with its raw body text.
        return ParseResponse<ClientBilgilendirmeListeResponse>(response.StatusCode, await response.Content.ReadAsStringAsync(cancellationToken));
    }

    /// <summary>
    /// Marks one Client notice by POSTing to that notice's own path. The number is the Id of a
    /// ClientBilgilendirmeListeItem returned by the list call, and the body carries the OkunduMu
    /// value.
    /// </summary>
    public async Task<ApiResponse<bool>> MarkClientBilgilendirmeOkunduAsync(
        int bilgilendirmeNo,
        ClientBilgilendirmeOkunduRequest request,
        CancellationToken cancellationToken = default)
    {
        // With bilgilendirmeNo 7 the path becomes "{Bilgilendirme}/7/okundu", under the same base
        // as the list call. An int needs no escaping, because its text holds only digits and a
        // sign.
        var endpoint = $"{ApiEndpoints.Client.Bilgilendirme}/{bilgilendirmeNo.ToString()}/okundu";
        
        // Reuses the create helper only for its POST-with-JSON-body shape. The reply is parsed as
        // a bool, not as a detail object.
        return await ExecuteCreateRequest<bool, ClientBilgilendirmeOkunduRequest>(endpoint, request, cancellationToken);
    }

    // ==================== USER METODLARI (Hasta) ====================

    public async Task<ApiResponse<UserBildirimListeResponse>> GetUserBildirimListeAsync(
        UserBildirimListeRequest request,
        CancellationToken cancellationToken = default)
    {
        // The base path is used as is. The IstemciAnahtar key and the IlacAdi and IlAdi filters
        // travel in the JSON body, not in the URL.
        var endpoint = ApiEndpoints.User.Bildirim;
        
        // Going through the list helper makes this a POST even though it only reads. CurrentPage 1
        // and PageSize 10 are sent unless the caller changes them.
        return await ExecuteListRequest<UserBildirimListeResponse, UserBildirimListeRequest>(endpoint, request, cancellationToken);
    }

    /// <summary>
    /// Fetches one User notice by number, using the BildirimNo from a UserBildirimListeItem.
    /// </summary>
    public async Task<ApiResponse<UserBildirimDetailResponse>> GetUserBildirimByIdAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        var endpoint = ApiEndpoints.User.Bildirim;
        
        // With id 12 the GET goes to "{Bildirim}/12", a sibling of the path that the list call
        // POSTs to.
        return await ExecuteGetByIdRequest<UserBildirimDetailResponse>(endpoint, id, cancellationToken);
    }

    /// <summary>
    /// The request carries no target value, only the notice number, so the resulting read state is
    /// decided by the server.
    /// </summary>
    public async Task<ApiResponse<bool>> UserBildirimOkunmaDurumDegistirAsync(
        int userBildirimNo,
        CancellationToken cancellationToken = default)
    {
        // With userBildirimNo 4 the path is "{Bildirim}/4/okunma-degistir".
        var endpoint = $"{ApiEndpoints.User.Bildirim}/{userBildirimNo.ToString()}/okunma-degistir";

        // Null content sends the POST with an empty body. No JSON is serialized here, unlike in
        // the helpers.
        using var response = await GetHttpClient().PostAsync(endpoint, null, cancellationToken);

        return ParseResponse<bool>(response.StatusCode, await response.Content.ReadAsStringAsync(cancellationToken));
    }

    #region Private Helper Methods - Generic HTTP Operations

    /// <summary>
    /// Generic POST isteği gönderir
    /// </summary>
    private async Task<ApiResponse<TListe>> ExecuteListRequest<TListe, TRequest>(
        string basePath,
        TRequest request,
        CancellationToken cancellationToken)
        where TRequest : new()
    {
        // The path is not extended. Filters, paging and SortBy are all serialized into the POST
        // body.
        var endpoint = basePath;
        
        // With no options given, PostAsJsonAsync uses System.Text.Json web defaults, so property
        // names go out in camelCase; for example CurrentPage is sent as "currentPage".
        using var response = await GetHttpClient().PostAsJsonAsync(endpoint, request, cancellationToken);
        
        // The reply type TListe comes only from the caller's type argument. Nothing checks that it
        // matches what the endpoint returns.
        return ParseResponse<TListe>(response.StatusCode, await response.Content.ReadAsStringAsync(cancellationToken));
    }

    /// <summary>
    /// Shared by every by-id call. It builds a GET to "{basePath}/{id}" with no body.
    /// </summary>
    private async Task<ApiResponse<TDetail>> ExecuteGetByIdRequest<TDetail>(
        string basePath,
        int id,
        CancellationToken cancellationToken)
    {
        // The id is appended as decimal text with no range check. Zero or a negative id goes to
        // the server as given; for example -3 gives "{basePath}/-3".
        var endpoint = $"{basePath}/{id.ToString()}";
        
        // The cancellation token is passed to both the send and the body read, so cancelling stops
        // either step.
        using var response = await GetHttpClient().GetAsync(endpoint, cancellationToken);
        
        return ParseResponse<TDetail>(response.StatusCode, await response.Content.ReadAsStringAsync(cancellationToken));
    }

    /// <summary>
    /// Generic POST isteği gönderir
    /// </summary>
    private async Task<ApiResponse<TDetail>> ExecuteCreateRequest<TDetail, TRequest>(
        string basePath,
        TRequest request,
        CancellationToken cancellationToken)
        where TRequest : new()
    {
        // Create POSTs to the table's base path itself, the same URL the list helper POSTs to.
        // Only the body type and the expected reply type differ.
        var endpoint = basePath;

        // The request is serialized with the same JSON defaults as the list helper, so field names
        // in create bodies are camelCase as well.
        using var response = await GetHttpClient().PostAsJsonAsync(endpoint, request, cancellationToken);

        // TDetail is the detail model the caller names. For the table calls this is the same type
        // that the by-id call returns.
        return ParseResponse<TDetail>(response.StatusCode, await response.Content.ReadAsStringAsync(cancellationToken));
    }

    /// <summary>
    /// Generic PUT isteği gönderir
    /// </summary>
    private async Task<ApiResponse<bool>> ExecuteUpdateRequest<TRequest>(
        string basePath,
        int id,
        TRequest request,
        CancellationToken cancellationToken)
        where TRequest : new()
    {
        // Update targets the same "{basePath}/{id}" path as by-id and delete. With id 5 the PUT
        // goes to ".../5" and carries the full request as its body.
        var endpoint = $"{basePath}/{id.ToString()}";
        
        // PutAsJsonAsync sends the whole object, so every property of the request appears in the
        // body, including ones the caller left unset.
        using var response = await GetHttpClient().PutAsJsonAsync(endpoint, request, cancellationToken);
        
        // Only a bool comes back, not the changed record. A caller that needs the new values has
        // to fetch them again by id.
        return ParseResponse<bool>(response.StatusCode, await response.Content.ReadAsStringAsync(cancellationToken));
    }

    /// <summary>
    /// Generic DELETE isteği gönderir
    /// </summary>
    private async Task<ApiResponse<bool>> ExecuteDeleteRequest(
        string basePath,
        int id,
        CancellationToken cancellationToken)
    {
        // Delete uses the same id path as by-id and update, with no body.
        var endpoint = $"{basePath}/{id.ToString()}";
        
        using var response = await GetHttpClient().DeleteAsync(endpoint, cancellationToken);
        
        // The bool result is whatever ParseResponse produces from this reply.
        return ParseResponse<bool>(response.StatusCode, await response.Content.ReadAsStringAsync(cancellationToken));
    }

    #endregion


    #region ATC
    /// <summary>
    /// The ATC calls use ApiEndpoints.Atc directly rather than an alias, but they build their
    /// paths the same way as the other tables.
    /// </summary>
    public Task<ApiResponse<AtcListeResponse>> GetAtcListeAsync(AtcListeRequest request, CancellationToken cancellationToken = default)
    {
        // AtcListeRequest adds no filter of its own, so the ATC list body holds only the inherited
        // CurrentPage, PageSize and SortBy.
        return ExecuteListRequest<AtcListeResponse, AtcListeRequest>(ApiEndpoints.Atc.Base, request, cancellationToken);
    }

    /// <summary>
    /// The id here is the Id of an AtcListeItem, not its AtcKod string.
    /// </summary>
    public Task<ApiResponse<AtcDetailResponse>> GetAtcByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<AtcDetailResponse>(ApiEndpoints.Atc.Base, id, cancellationToken);
    }

    /// <summary>
    /// Create and update both take CreateAtcRequest, so one model shapes both bodies. For update,
    /// the id is placed only in the path.
    /// </summary>
    public Task<ApiResponse<AtcDetailResponse>> CreateAtcAsync(CreateAtcRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<AtcDetailResponse, CreateAtcRequest>(ApiEndpoints.Atc.Base, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> UpdateAtcAsync(int id, CreateAtcRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateAtcRequest>(ApiEndpoints.Atc.Base, id, request, cancellationToken);
    }

    /// <summary>
    /// The same Id that by-id and update take also works here.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteAtcAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(ApiEndpoints.Atc.Base, id, cancellationToken);
    }
    #endregion

    #region CocuklardaKullanimTurTur
    /// <summary>
    /// The nullable CocuklardaKullanimTurKodu filter goes in the body. When it is null it is still
    /// sent, as a JSON null.
    /// </summary>
    public Task<ApiResponse<CocuklardaKullanimTurTurListeResponse>> GetCocuklardaKullanimTurTurListeAsync(CocuklardaKullanimTurTurListeRequest request, CancellationToken cancellationToken = default)
    {
        // The endpoint alias CocuklardaKullanimTur serves every call in this region, while the
        // model names carry an extra "Tur".
        return ExecuteListRequest<CocuklardaKullanimTurTurListeResponse, CocuklardaKullanimTurTurListeRequest>(CocuklardaKullanimTur.Base, request, cancellationToken);
    }

    public Task<ApiResponse<CocuklardaKullanimTurTurDetailResponse>> GetCocuklardaKullanimTurTurByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<CocuklardaKullanimTurTurDetailResponse>(CocuklardaKullanimTur.Base, id, cancellationToken);
    }

    public Task<ApiResponse<CocuklardaKullanimTurTurDetailResponse>> CreateCocuklardaKullanimTurTurAsync(CreateCocuklardaKullanimTurTurRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<CocuklardaKullanimTurTurDetailResponse, CreateCocuklardaKullanimTurTurRequest>(CocuklardaKullanimTur.Base, request, cancellationToken);
    }

    /// <summary>
    /// Update reuses the create model, so the fields sent are the same as on create.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateCocuklardaKullanimTurTurAsync(int id, CreateCocuklardaKullanimTurTurRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateCocuklardaKullanimTurTurRequest>(CocuklardaKullanimTur.Base, id, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> DeleteCocuklardaKullanimTurTurAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(CocuklardaKullanimTur.Base, id, cancellationToken);
    }
    #endregion

    #region DozajTur
    /// <summary>
    /// The list body can hold a DozajTurKodu filter alongside the paging fields.
    /// </summary>
    public Task<ApiResponse<DozajTurListeResponse>> GetDozajTurListeAsync(DozajTurListeRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteListRequest<DozajTurListeResponse, DozajTurListeRequest>(DozajTur.Base, request, cancellationToken);
    }

    /// <summary>
    /// This call takes the int Id, not the DozajTurKodu string.
    /// </summary>
    public Task<ApiResponse<DozajTurDetailResponse>> GetDozajTurByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<DozajTurDetailResponse>(DozajTur.Base, id, cancellationToken);
    }

    public Task<ApiResponse<DozajTurDetailResponse>> CreateDozajTurAsync(CreateDozajTurRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<DozajTurDetailResponse, CreateDozajTurRequest>(DozajTur.Base, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> UpdateDozajTurAsync(int id, CreateDozajTurRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateDozajTurRequest>(DozajTur.Base, id, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> DeleteDozajTurAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(DozajTur.Base, id, cancellationToken);
    }
    #endregion

    #region DozAsim
    /// <summary>
    /// DozAsim list and detail items both carry DozAsimKodu and DozAsimaciklama.
    /// </summary>
    public Task<ApiResponse<DozAsimListeResponse>> GetDozAsimListeAsync(DozAsimListeRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteListRequest<DozAsimListeResponse, DozAsimListeRequest>(DozAsim.Base, request, cancellationToken);
    }

    public Task<ApiResponse<DozAsimDetailResponse>> GetDozAsimByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<DozAsimDetailResponse>(DozAsim.Base, id, cancellationToken);
    }

    public Task<ApiResponse<DozAsimDetailResponse>> CreateDozAsimAsync(CreateDozAsimRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<DozAsimDetailResponse, CreateDozAsimRequest>(DozAsim.Base, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> UpdateDozAsimAsync(int id, CreateDozAsimRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateDozAsimRequest>(DozAsim.Base, id, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> DeleteDozAsimAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(DozAsim.Base, id, cancellationToken);
    }
    #endregion

    #region DozUnutum
    /// <summary>
    /// The filter property on the request is spelled DozUnutumkodu with a lowercase k. Under the
    /// camelCase defaults it is sent as "dozUnutumkodu".
    /// </summary>
    public Task<ApiResponse<DozUnutumListeResponse>> GetDozUnutumListeAsync(DozUnutumListeRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteListRequest<DozUnutumListeResponse, DozUnutumListeRequest>(DozUnutum.Base, request, cancellationToken);
    }

    /// <summary>
    /// The detail reply for this table carries a DozAsimaciklama field next to DozUnutumkodu.
    /// </summary>
    public Task<ApiResponse<DozUnutumDetailResponse>> GetDozUnutumByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<DozUnutumDetailResponse>(DozUnutum.Base, id, cancellationToken);
    }

    public Task<ApiResponse<DozUnutumDetailResponse>> CreateDozUnutumAsync(CreateDozUnutumRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<DozUnutumDetailResponse, CreateDozUnutumRequest>(DozUnutum.Base, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> UpdateDozUnutumAsync(int id, CreateDozUnutumRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateDozUnutumRequest>(DozUnutum.Base, id, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> DeleteDozUnutumAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(DozUnutum.Base, id, cancellationToken);
    }
    #endregion

    #region EmzirenKullanimTur
    /// <summary>
    /// The list reply's item type is EmzirenKullanimTurTurListeItem, even though the request and
    /// endpoint names have a single "Tur".
    /// </summary>
    public Task<ApiResponse<EmzirenKullanimTurListeResponse>> GetEmzirenKullanimTurListeAsync(EmzirenKullanimTurListeRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteListRequest<EmzirenKullanimTurListeResponse, EmzirenKullanimTurListeRequest>(EmzirenKullanimTur.Base, request, cancellationToken);
    }

    public Task<ApiResponse<EmzirenKullanimTurDetailResponse>> GetEmzirenKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<EmzirenKullanimTurDetailResponse>(EmzirenKullanimTur.Base, id, cancellationToken);
    }

    public Task<ApiResponse<EmzirenKullanimTurDetailResponse>> CreateEmzirenKullanimTurAsync(CreateEmzirenKullanimTurRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<EmzirenKullanimTurDetailResponse, CreateEmzirenKullanimTurRequest>(EmzirenKullanimTur.Base, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> UpdateEmzirenKullanimTurAsync(int id, CreateEmzirenKullanimTurRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateEmzirenKullanimTurRequest>(EmzirenKullanimTur.Base, id, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> DeleteEmzirenKullanimTurAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(EmzirenKullanimTur.Base, id, cancellationToken);
    }
    #endregion

    #region FarmasotikSekil
    /// <summary>
    /// The list body can hold a FarmasotikSekilKodu filter; the items return Id,
    /// FarmasotikSekilKodu and Turu.
    /// </summary>
    public Task<ApiResponse<FarmasotikSekilListeResponse>> GetFarmasotikSekilListeAsync(FarmasotikSekilListeRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteListRequest<FarmasotikSekilListeResponse, FarmasotikSekilListeRequest>(FarmasotikSekil.Base, request, cancellationToken);
    }

    public Task<ApiResponse<FarmasotikSekilDetailResponse>> GetFarmasotikSekilByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<FarmasotikSekilDetailResponse>(FarmasotikSekil.Base, id, cancellationToken);
    }

    public Task<ApiResponse<FarmasotikSekilDetailResponse>> CreateFarmasotikSekilAsync(CreateFarmasotikSekilRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<FarmasotikSekilDetailResponse, CreateFarmasotikSekilRequest>(FarmasotikSekil.Base, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> UpdateFarmasotikSekilAsync(int id, CreateFarmasotikSekilRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateFarmasotikSekilRequest>(FarmasotikSekil.Base, id, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> DeleteFarmasotikSekilAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(FarmasotikSekil.Base, id, cancellationToken);
    }
    #endregion

    #region GebelikKullanimTur
    /// <summary>
    /// The list body can hold a GebelikKullanimTurKodu filter, sent as null when unset.
    /// </summary>
    public Task<ApiResponse<GebelikKullanimTurListeResponse>> GetGebelikKullanimTurListeAsync(GebelikKullanimTurListeRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteListRequest<GebelikKullanimTurListeResponse, GebelikKullanimTurListeRequest>(GebelikKullanimTur.Base, request, cancellationToken);
    }

    public Task<ApiResponse<GebelikKullanimTurDetailResponse>> GetGebelikKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<GebelikKullanimTurDetailResponse>(GebelikKullanimTur.Base, id, cancellationToken);
    }

    public Task<ApiResponse<GebelikKullanimTurDetailResponse>> CreateGebelikKullanimTurAsync(CreateGebelikKullanimTurRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<GebelikKullanimTurDetailResponse, CreateGebelikKullanimTurRequest>(GebelikKullanimTur.Base, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> UpdateGebelikKullanimTurAsync(int id, CreateGebelikKullanimTurRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateGebelikKullanimTurRequest>(GebelikKullanimTur.Base, id, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> DeleteGebelikKullanimTurAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(GebelikKullanimTur.Base, id, cancellationToken);
    }
    #endregion

    #region Hazirlama
    /// <summary>
    /// Hazirlama items carry a field also named Hazirlama next to HazirlamaKodu.
    /// </summary>
    public Task<ApiResponse<HazirlamaListeResponse>> GetHazirlamaListeAsync(HazirlamaListeRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteListRequest<HazirlamaListeResponse, HazirlamaListeRequest>(Hazirlama.Base, request, cancellationToken);
    }

    public Task<ApiResponse<HazirlamaDetailResponse>> GetHazirlamaByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<HazirlamaDetailResponse>(Hazirlama.Base, id, cancellationToken);
    }

    public Task<ApiResponse<HazirlamaDetailResponse>> CreateHazirlamaAsync(CreateHazirlamaRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<HazirlamaDetailResponse, CreateHazirlamaRequest>(Hazirlama.Base, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> UpdateHazirlamaAsync(int id, CreateHazirlamaRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateHazirlamaRequest>(Hazirlama.Base, id, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> DeleteHazirlamaAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(Hazirlama.Base, id, cancellationToken);
    }
    #endregion

    #region KullanimTur
    /// <summary>
    /// The list body can hold a KullanimTurKodu filter along with the paging fields.
    /// </summary>
    public Task<ApiResponse<KullanimTurListeResponse>> GetKullanimTurListeAsync(KullanimTurListeRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteListRequest<KullanimTurListeResponse, KullanimTurListeRequest>(KullanimTur.Base, request, cancellationToken);
    }

    public Task<ApiResponse<KullanimTurDetailResponse>> GetKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<KullanimTurDetailResponse>(KullanimTur.Base, id, cancellationToken);
    }

    public Task<ApiResponse<KullanimTurDetailResponse>> CreateKullanimTurAsync(CreateKullanimTurRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<KullanimTurDetailResponse, CreateKullanimTurRequest>(KullanimTur.Base, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> UpdateKullanimTurAsync(int id, CreateKullanimTurRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateKullanimTurRequest>(KullanimTur.Base, id, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> DeleteKullanimTurAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(KullanimTur.Base, id, cancellationToken);
    }
    #endregion

    #region MakinaArac
    /// <summary>
    /// The list body can hold a MakinaAracKodu filter; MakinaArac items return Id, MakinaAracKodu
    /// and Turu.
    /// </summary>
    public Task<ApiResponse<MakinaAracListeResponse>> GetMakinaAracListeAsync(MakinaAracListeRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteListRequest<MakinaAracListeResponse, MakinaAracListeRequest>(MakinaArac.Base, request, cancellationToken);
    }

    public Task<ApiResponse<MakinaAracDetailResponse>> GetMakinaAracByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteGetByIdRequest<MakinaAracDetailResponse>(MakinaArac.Base, id, cancellationToken);
    }

    public Task<ApiResponse<MakinaAracDetailResponse>> CreateMakinaAracAsync(CreateMakinaAracRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteCreateRequest<MakinaAracDetailResponse, CreateMakinaAracRequest>(MakinaArac.Base, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> UpdateMakinaAracAsync(int id, CreateMakinaAracRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteUpdateRequest<CreateMakinaAracRequest>(MakinaArac.Base, id, request, cancellationToken);
    }

    public Task<ApiResponse<bool>> DeleteMakinaAracAsync(int id, CancellationToken cancellationToken = default)
    {
        return ExecuteDeleteRequest(MakinaArac.Base, id, cancellationToken);
    }
    #endregion

    #region RafOmru
    /// <summary>
    /// RafOmru filters by a nullable int IlacNo rather than a code string. This region holds only
    /// the list call, with no by-id, create, update or delete.
    /// </summary>
    public Task<ApiResponse<RafOmruListeResponse>> GetRafOmruListeAsync(RafOmruListeRequest request, CancellationToken cancellationToken = default)
    {
        return ExecuteListRequest<RafOmruListeResponse, RafOmruListeRequest>(RafOmru.Base, request, cancellationToken);
    }
    #endregion
}
#pragma warning restore CS1591
