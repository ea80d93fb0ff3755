/*
 * Wraps several server calls that each build a request body (JSON, multipart form data or
 * URL-encoded form), send it through the shared SendAsync or SendRawAsync helpers, and turn the
 * reply into an ApiResponse through ReadApiResponseAsync. The methods share no state of their own
 * and can be called in any order.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Resources;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<bool>> UpdateUserPermissionsAsync(int userId, IReadOnlyList<UserPermissionItem>? permissions, CancellationToken cancellationToken = default)
    {
        // A null permissions argument becomes an empty list, so the server always gets a list and
        // never null. The JSON uses default serializer settings, not JsonOptions.
        var request = new UpdateUserPermissionsRequest { Permissions = permissions?.ToList() ?? [] };
        var jsonContent = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, GlobalConstants.MediaType.Json);
        // The user id goes between the base endpoint and its suffix. For userId 42 the path is
        // UserPermissionUpdate, then "/42", then UserPermissionUpdateSuffix.
        var response = await SendAsync(HttpMethod.Put, $"{GlobalConstants.Endpoints.UserPermissionUpdate}/{userId}{GlobalConstants.Endpoints.UserPermissionUpdateSuffix}", cancellationToken, jsonContent);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateUygulamaGuncellemeAsync(int id, CreateUygulamaGuncellemeRequest request, CancellationToken cancellationToken = default)
    {
        // Unlike the permission and notification calls, this body is serialized with JsonOptions,
        // so property naming and converters follow those shared settings.
        var jsonContent = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, GlobalConstants.MediaType.Json);
        var response = await SendAsync(HttpMethod.Put, $"{GlobalConstants.Endpoints.UygulamaGuncellemeDetail}/{id}", cancellationToken, jsonContent);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<LisansHavaleSiparisDetailResponse>> VerifyLisansHavaleSiparisExcelAsync(
    Stream fileStream, string fileName, int id, CancellationToken cancellationToken = default)
    {
        // Both contents are disposed when the method returns, after the response has been read.
        // Disposing StreamContent also disposes the caller's stream, so the caller must not reuse
        // fileStream afterwards.
        using var content = new MultipartFormDataContent();
        using var fileContent = new StreamContent(fileStream);
        // The stream is sent from its current position. No content type is set on the file part.
        content.Add(fileContent, GlobalConstants.MultipartFormData.File, fileName);

        // The order id sits between the detail endpoint and the verify suffix, so the file is
        // checked against that one order.
        var response = await SendAsync(HttpMethod.Post, $"{GlobalConstants.Endpoints.LisansHavaleSiparisDetail}/{id}{GlobalConstants.Endpoints.VerifyLisansHavaleSiparis}", cancellationToken, content);
        return await ReadApiResponseAsync<LisansHavaleSiparisDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<UygulamaGuncellemeDetailResponse>> VerifyUygulamaGuncellemeZipAsync(
    Stream fileStream, string fileName, int id, CancellationToken cancellationToken = default)
    {
        using var content = new MultipartFormDataContent();
        using var fileContent = new StreamContent(fileStream);
        content.Add(fileContent, GlobalConstants.MultipartFormData.File, fileName);

        // The same pattern as the Excel check, but the zip is posted to a specific update record.
        var response = await SendAsync(HttpMethod.Post, $"{GlobalConstants.Endpoints.UygulamaGuncellemeDetail}/{id}{GlobalConstants.Endpoints.VerifyUygulamaGuncellemeZip}", cancellationToken, content);
        return await ReadApiResponseAsync<UygulamaGuncellemeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientProfilFotoUploadResponse>> UploadClientProfilePhotoAsync(
        Stream jpegStream, string fileName, string istemciAnahtar, CancellationToken cancellationToken = default)
    {
        // jpegStream CanSeek ise başa al
        if (jpegStream.CanSeek) jpegStream.Position = 0;

        // The key is added as a text part before the file part, so it comes first in the multipart
        // body.
        using var content = new MultipartFormDataContent();
        content.Add(new StringContent(istemciAnahtar), GlobalConstants.MultipartFormData.IstemciAnahtar);

        using var fileContent = new StreamContent(jpegStream);
        // The JPEG media type is set explicitly on the file part, unlike the other uploads in this
        // class.
        fileContent.Headers.ContentType = new MediaTypeHeaderValue(GlobalConstants.MediaType.ImageJpeg);
        content.Add(fileContent, GlobalConstants.MultipartFormData.File, fileName);

        // This upload goes through SendRawAsync, while every other method here uses SendAsync.
        var response = await SendRawAsync(
            HttpMethod.Post,
            GlobalConstants.Endpoints.ClientProfilesUploadPhoto,
            cancellationToken,
            content);

        return await ReadApiResponseAsync<ClientProfilFotoUploadResponse>(response, cancellationToken);
    }

     public async Task<ApiResponse<bool>> UpdateUserNotificationStatusAsync(int userBildirimNo, CancellationToken cancellationToken = default)
    {
        // Only the notification number is sent. The endpoint path carries no id.
        var request = new UserBildirimOkunmaDurumRequest { UserBildirimNo = userBildirimNo };
        var jsonContent = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, GlobalConstants.MediaType.Json);
        var response = await SendAsync(HttpMethod.Post, GlobalConstants.Endpoints.UserNotificationRead, cancellationToken, jsonContent);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateVademecumFirmaInfoAsync(
        int firmaNo, string? telefon, string? cepTelefon, string? ePosta, string? vergiNumarasi, CancellationToken cancellationToken = default)
    {
        // Any null field is replaced by the same fallback string, so the form always holds all
        // five keys.
        var formContent = new FormUrlEncodedContent(new List<KeyValuePair<string, string>>
        {
            new(StringTable.CachedString257(), firmaNo.ToString()),
            new(StringTable.CachedString258(), telefon ?? StringTable.CachedString158()),
            new(StringTable.CachedString259(), cepTelefon ?? StringTable.CachedString158()),
            new(StringTable.CachedString260(), ePosta ?? StringTable.CachedString158()),
            new(StringTable.CachedString261(), vergiNumarasi ?? StringTable.CachedString158())
        });
        // The endpoint path comes from the string table, not from GlobalConstants.Endpoints.
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString262(), cancellationToken, formContent);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }
}
