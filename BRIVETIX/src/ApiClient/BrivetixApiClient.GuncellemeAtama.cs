/*
 * Wraps remote API endpoints as typed async calls on the partial client. Each method builds a URL
 * from string-table pieces or ApiClientConstants and sends it through SendAsync.
 * ReadApiResponseAsync then maps the response into an ApiResponse of the stated type. The POST
 * methods serialize a request body with the shared JsonOptions, and the cancellation token is
 * passed to both the send and the read.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Posts to a route built as string-table prefix, then id, then a suffix. It shares its payload
    /// handling with GuncellemeFirmaAtamaAsync and differs only in the suffix and in reading the
    /// result as a list of integers.
    /// </summary>
    public async Task<ApiResponse<IReadOnlyList<int>>> GaibFirmaAtamaAsync(int id, GuncellemeFirmaAtamaListeRequest? request = null, CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default instance, so the body carries the default
        // property values rather than JSON null.
        var payload = request ?? new GuncellemeFirmaAtamaListeRequest();
        var content = new StringContent(JsonSerializer.Serialize(payload, JsonOptions), Encoding.UTF8, Resources.StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, $"{Resources.StringTable.CachedString101()}{id}{Resources.StringTable.CachedString162()}", cancellationToken, content);
        return await ReadApiResponseAsync<IReadOnlyList<int>>(response, cancellationToken);
    }

    public async Task<ApiResponse<GuncellemeFirmaAtamaListeResponse>> GuncellemeFirmaAtamaAsync(int id, GuncellemeFirmaAtamaListeRequest? request = null, CancellationToken cancellationToken = default)
    {
        var payload = request ?? new GuncellemeFirmaAtamaListeRequest();
        var content = new StringContent(JsonSerializer.Serialize(payload, JsonOptions), Encoding.UTF8, Resources.StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, $"{Resources.StringTable.CachedString101()}{id}{Resources.StringTable.CachedString163()}", cancellationToken, content);
        return await ReadApiResponseAsync<GuncellemeFirmaAtamaListeResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Uses the same prefix and id as the two POST methods above, with a third suffix, and sends no
    /// body.
    /// </summary>
    public async Task<ApiResponse<IReadOnlyList<FirmaGuncellemeAtamaResponse>>> GetirTümFirmaAtamalarıAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{Resources.StringTable.CachedString101()}{id}{Resources.StringTable.CachedString161()}", cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<FirmaGuncellemeAtamaResponse>>(response, cancellationToken);
    }

    /// <summary>
    /// Unlike the methods above, the content type and base URL come from ApiClientConstants, and
    /// the path is a literal rather than a string-table entry.
    /// </summary>
    public async Task<ApiResponse<IlacFirmaTavsiyeListeResponse>> IlacFirmaTavsiyeListeAsync(IlacFirmaTavsiyeListeRequest? request = null, CancellationToken cancellationToken = default)
    {
        var payload = request ?? new IlacFirmaTavsiyeListeRequest();
        var content = new StringContent(JsonSerializer.Serialize(payload, JsonOptions), Encoding.UTF8, ApiClientConstants.JsonContentType);
        var response = await SendAsync(HttpMethod.Post, $"{ApiClientConstants.BaseUrl}/IlacFirmaTavsiye/Liste", cancellationToken, content);
        return await ReadApiResponseAsync<IlacFirmaTavsiyeListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IlacFirmaTavsiyeDetailResponse>> IlacFirmaTavsiyeDetailAsync(int id, CancellationToken cancellationToken = default)
    {
        // The id is appended directly after the prefix, with no separator added here.
        var response = await SendAsync(HttpMethod.Get, $"{Resources.StringTable.CachedString93()}{id}", cancellationToken);
        return await ReadApiResponseAsync<IlacFirmaTavsiyeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IlacDetailResponse>> IlacDetailAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{Resources.StringTable.CachedString92()}{id}", cancellationToken);
        return await ReadApiResponseAsync<IlacDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<GenelAyarListeResponse>> GenelAyarListeAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, Resources.StringTable.CachedString160(), cancellationToken);
        return await ReadApiResponseAsync<GenelAyarListeResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Both filters are optional, and each one that is set adds one entry to queryParams.
    /// </summary>
    public async Task<ApiResponse<FirmaVeriGonderimListeResponse>> FirmaVeriGonderimListeAsync(int? ilNo = null, string? lisansDurum = null, CancellationToken cancellationToken = default)
    {
        var queryParams = new List<string>();
        // An ilNo of 0 still counts as set; only null skips it.
        if (ilNo is not null)
        {
            queryParams.Add($"{Resources.StringTable.CachedString147()}{ilNo.Value}");
        }
        // An empty string is treated like null and omitted. Otherwise the value is escaped with
        // Uri.EscapeDataString so reserved characters cannot break the query.
        if (!string.IsNullOrEmpty(lisansDurum))
        {
            queryParams.Add(Resources.StringTable.CachedString156() + Uri.EscapeDataString(lisansDurum));
        }

        // With entries present, the base path is followed by one string-table separator and then
        // the entries joined by another. For example, with ilNo 34 and lisansDurum set, there are
        // two entries, ilNo first. With no entries, a different string-table value is appended
        // instead.
        var url = $"{Resources.StringTable.CachedString157()}{(queryParams.Count > 0 ? Resources.StringTable.CachedString159() + string.Join(Resources.StringTable.CachedString151(), queryParams) : Resources.StringTable.CachedString158())}";
        var response = await SendAsync(HttpMethod.Get, url, cancellationToken);
        return await ReadApiResponseAsync<FirmaVeriGonderimListeResponse>(response, cancellationToken);
    }
}
