/*
 * Wraps firm-assignment and vademecum endpoints of the API client. Each method builds a route from
 * a cached string plus any id, sends it through the class's SendAsync, and decodes the reply into
 * a typed ApiResponse with ReadApiResponseAsync. The file download differs: it reads headers and
 * returns the raw stream.
 */
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Resources;
using System.IO;
using System.Text;
using System.Text.Json;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<bool>> DeleteFirmaByIdAltAsync(int id, CancellationToken cancellationToken = default)
    {
        // The id is appended directly after the route prefix with no separator added here.
        var response = await SendAsync(HttpMethod.Delete, $"{StringTable.CachedString101()}{id}", cancellationToken);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<(Stream? Content, string? ContentType, string? FileName)> GetVademecumFileAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString96()}{id}{StringTable.CachedString97()}", cancellationToken);
        // On a non-success status, the caller gets three nulls instead of an error, and the body
        // is never read.
        if (!response.IsSuccessStatusCode)
        {
            return (null, null, null);
        }

        // A fixed fallback media type is used when the response carries no Content-Type.
        var contentType = response.Content.Headers.ContentType?.MediaType ?? StringTable.CachedString102();
        // The plain filename is tried first, then filename*, then a prefix plus the id.
        // Surrounding quotes are trimmed. For example, id 7 with no Content-Disposition yields the
        // prefix followed by 7.
        var fileName = response.Content.Headers.ContentDisposition?.FileName?.Trim('"')
            ?? response.Content.Headers.ContentDisposition?.FileNameStar?.Trim('"')
            ?? $"{StringTable.CachedString103()}{id}";
        // The response is not disposed here, so the returned stream stays readable for the caller.
        var stream = await response.Content.ReadAsStreamAsync(cancellationToken);
        return (stream, contentType, fileName);
    }

    public async Task<ApiResponse<bool>> UpdateFirmaAssignmentAsync(FirmaGuncellemeAtamaRequest request, CancellationToken cancellationToken = default)
    {
        // This body is serialized with JsonOptions, while the two other posts below use default
        // serializer settings.
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString104(), cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<object>> AssignFirmaNoAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        // The firm number is sent wrapped in a SingleValueRequest rather than as a bare value.
        var content = new StringContent(JsonSerializer.Serialize(new SingleValueRequest<int>(firmaNo)), Encoding.UTF8, StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString105(), cancellationToken, content);
        return await ReadApiResponseAsync<object>(response, cancellationToken);
    }

    public async Task<ApiResponse<object>> AssignReceteListAsync(int firmaNo, IReadOnlyList<int>? receteNoListesi, CancellationToken cancellationToken = default)
    {
        // A null list becomes an empty array, so the payload always carries a list. For example,
        // (5, null) sends 5 with an empty list.
        var payload = new PairRequest<int, IReadOnlyList<int>>(firmaNo, receteNoListesi ?? Array.Empty<int>());
        var content = new StringContent(JsonSerializer.Serialize(payload), Encoding.UTF8, StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString106(), cancellationToken, content);
        return await ReadApiResponseAsync<object>(response, cancellationToken);
    }

    public async Task<ApiResponse<FirmaManuelVademecumGonderimDurumResponse>> GetVademecumStatusAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString107()}{firmaNo}", cancellationToken);
        return await ReadApiResponseAsync<FirmaManuelVademecumGonderimDurumResponse>(response, cancellationToken);
    }
}
