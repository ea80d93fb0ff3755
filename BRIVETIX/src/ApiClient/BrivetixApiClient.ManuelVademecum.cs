/*
 * Wraps the branch-detail and vademecum endpoints of an HTTP API as typed async calls. Each method
 * builds a relative route from a prefix in the shared string table plus its own arguments, sends
 * it through SendAsync, and passes the response to ReadApiResponseAsync to get an ApiResponse of
 * the matching model. Five methods use GET with their inputs in the path or query string, while
 * the data-sending list posts a JSON body instead. The methods keep no state of their own, so they
 * can be called in any order.
 */
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>Şube detayı.</summary>
    public async Task<ApiResponse<FirmaSubeDetailResponse>> GetSubeDetailAsync(
        int id, CancellationToken cancellationToken = default)
    {
        // The id is appended straight after the route prefix with no separator added, so id 42
        // yields the prefix followed by "42".
        var response = await SendAsync(
            HttpMethod.Get,
            $"{Routes.StringTable.CachedString91()}{id}",
            cancellationToken);
        return await ReadApiResponseAsync<FirmaSubeDetailResponse>(response, cancellationToken);
    }

    /// <summary>Vademecum firma listesi.</summary>
    public async Task<ApiResponse<FirmaManuelVademecumFirmalarResponse>>
        GetVademecumFirmalarAsync(
            int page,
            int pageSize,
            int? ilNo = null,
            int? ilceNo = null,
            string? search = null,
            CancellationToken cancellationToken = default)
    {
        // Page and pageSize are always sent and are not range-checked here, so zero or negative
        // values go to the server as given.
        var queryParams = new List<string>
        {
            $"{Routes.StringTable.CachedString145()}{page}",
            $"{Routes.StringTable.CachedString146()}{pageSize}"
        };
        // Optional filters are added only when present, which keeps the order page, pageSize, il,
        // ilçe, search and leaves absent filters out of the URL entirely.
        if (ilNo.HasValue) queryParams.Add($"{Routes.StringTable.CachedString147()}{ilNo.Value}");
        if (ilceNo.HasValue) queryParams.Add($"{Routes.StringTable.CachedString148()}{ilceNo.Value}");
        // A null or empty search is skipped, and any other search is percent-escaped so characters
        // like spaces or separators cannot break the query; for example, "a b" is sent as "a%20b".
        if (!string.IsNullOrEmpty(search)) queryParams.Add($"{Routes.StringTable.CachedString149()}{Uri.EscapeDataString(search)}");

        // With page 1, pageSize 20 and ilNo 34, three entries are joined by the table's separator
        // before being appended to the endpoint prefix.
        var query = string.Join(Routes.StringTable.CachedString151(), queryParams);
        var response = await SendAsync(
            HttpMethod.Get,
            $"{Routes.StringTable.CachedString150()}{query}",
            cancellationToken);
        return await ReadApiResponseAsync<FirmaManuelVademecumFirmalarResponse>(response, cancellationToken);
    }

    /// <summary>Vademecum ilçe listesi.</summary>
    public async Task<ApiResponse<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>> GetVademecumIllerAsync(
        CancellationToken cancellationToken = default)
    {
        // This endpoint takes no arguments, so the fixed route is sent as is.
        var response = await SendAsync(
            HttpMethod.Get,
            Routes.StringTable.CachedString153(),
            cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>(
            response, cancellationToken);
    }

    /// <summary>Vademecum ilçeleri.</summary>
    public async Task<ApiResponse<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>>
        GetVademecumIlcelerAsync(
            int ilNo,
            CancellationToken cancellationToken = default)
    {
        // The province number becomes the path suffix after the prefix.
        var response = await SendAsync(
            HttpMethod.Get,
            $"{Routes.StringTable.CachedString152()}{ilNo}",
            cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>(
            response, cancellationToken);
    }

    /// <summary>Vademecum reçeteleri.</summary>
    public async Task<ApiResponse<FirmaManuelVademecumRecetelerResponse>>
        GetVademecumRecetelerAsync(
            int firmaNo,
            CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(
            HttpMethod.Get,
            $"{Routes.StringTable.CachedString154()}{firmaNo}",
            cancellationToken);
        return await ReadApiResponseAsync<FirmaManuelVademecumRecetelerResponse>(
            response, cancellationToken);
    }

    /// <summary>Ayrıntılı veri gönderim listesi.</summary>
    public async Task<ApiResponse<FirmaVeriGonderimListeResponse>>
        GetVeriGonderimListesiAsync(
            int? ilNo,
            string? lisansDurum,
            CancellationToken cancellationToken = default)
    {
        // Null filters stay in the request object instead of being dropped, so the body always
        // carries both fields.
        var req = new FirmaVeriGonderimListeRequest { IlNo = ilNo, LisansDurum = lisansDurum };
        var json = JsonSerializer.Serialize(req);
        // The using disposes the body only when the method ends, after the response has been read.
        using var content = new StringContent(json, Encoding.UTF8, BrivetixApi.JsonContentType);
        var response = await SendAsync(
            HttpMethod.Post,
            BrivetixApi.VeriGonderimPath,
            cancellationToken,
            content);
        return await ReadApiResponseAsync<FirmaVeriGonderimListeResponse>(response, cancellationToken);
    }
}
