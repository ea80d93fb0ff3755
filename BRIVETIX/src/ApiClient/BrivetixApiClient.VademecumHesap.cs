/*
 * Wraps the server's update-check, account-management and pharmacy lookup endpoints as typed async
 * calls. Each method builds a relative path from strings in StringTable, sends it through the
 * shared SendAsync helper, and hands the raw response to ReadApiResponseAsync, which deserializes
 * it into an ApiResponse of the matching type or null. The three list methods build their query
 * strings the same way: page and pageSize are always sent, optional filters are added only when
 * set, and the parts are joined with one shared separator. Besides JsonOptions and the helpers
 * shared across the partial class, the methods keep no state between calls.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Resources;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<UygulamaGuncellemeListeResponse>?> UygulamaGuncellemeKontrolEt(
        UygulamaGuncellemeListeRequest request, CancellationToken cancellationToken = default)
    {
        // The request body is serialized with the class-wide JsonOptions, so property naming
        // matches the other calls, and is encoded as UTF-8 with a media type taken from the string
        // table.
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, StringTable.CachedString201(), cancellationToken, content);
        return await ReadApiResponseAsync<UygulamaGuncellemeListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>?> GetHesapYonetimiFirmaBilgi(int firmaNo, CancellationToken cancellationToken = default)
    {
        // firmaNo is appended straight after the path prefix with no separator, so 42 gives the
        // prefix followed by 42; an int needs no escaping.
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString203()}{firmaNo}", cancellationToken);
        return await ReadApiResponseAsync<VademecumHesapYonetimiFirmaBilgiResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>?> GetEczaneBilgi(int firmaNo, CancellationToken cancellationToken = default)
    {
        // Returns the same response type as GetHesapYonetimiFirmaBilgi and differs only in its
        // path prefix, so both share one deserialization.
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString202()}{firmaNo}", cancellationToken);
        return await ReadApiResponseAsync<VademecumHesapYonetimiFirmaBilgiResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<VademecumHesapYonetimiListeResponse>?> GetHesapYonetimiListesi(int page = 1, int pageSize = 50, int? ilNo = null, int? ilceNo = null, string? search = null, CancellationToken cancellationToken = default)
    {
        // page and pageSize are sent even at their defaults of 1 and 50, and nothing checks their
        // range, so zero or negative values reach the server unchanged.
        var queryParams = new List<string>
        {
            $"{StringTable.CachedString145()}{page}",
            $"{StringTable.CachedString146()}{pageSize}"
        };
        // HasValue is checked rather than the value itself, so an ilNo of 0 is still sent and only
        // null leaves the filter out.
        if (ilNo.HasValue) queryParams.Add($"{StringTable.CachedString147()}{ilNo.Value}");
        if (ilceNo.HasValue) queryParams.Add($"{StringTable.CachedString148()}{ilceNo.Value}");
        // EscapeDataString keeps spaces and reserved characters in the search text from breaking
        // the query, and a null or empty search is left out entirely.
        if (!string.IsNullOrEmpty(search)) queryParams.Add($"{StringTable.CachedString149()}{Uri.EscapeDataString(search)}");

        // With page 2, pageSize 50 and ilNo 34, three parts are joined in that order after the
        // path prefix; with no filters, only the two paging parts are sent.
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString205()}{string.Join(StringTable.CachedString151(), queryParams)}", cancellationToken);
        return await ReadApiResponseAsync<VademecumHesapYonetimiListeResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Builds its query exactly as GetHesapYonetimiListesi does and only targets a different path
    /// prefix.
    /// </summary>
    public async Task<ApiResponse<VademecumHesapYonetimiListeResponse>?> GetEczaneListesi(int page = 1, int pageSize = 50, int? ilNo = null, int? ilceNo = null, string? search = null, CancellationToken cancellationToken = default)
    {
        var queryParams = new List<string>
        {
            $"{StringTable.CachedString145()}{page}",
            $"{StringTable.CachedString146()}{pageSize}"
        };
        if (ilNo.HasValue) queryParams.Add($"{StringTable.CachedString147()}{ilNo.Value}");
        if (ilceNo.HasValue) queryParams.Add($"{StringTable.CachedString148()}{ilceNo.Value}");
        if (!string.IsNullOrEmpty(search)) queryParams.Add($"{StringTable.CachedString149()}{Uri.EscapeDataString(search)}");

        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString206()}{string.Join(StringTable.CachedString151(), queryParams)}", cancellationToken);
        return await ReadApiResponseAsync<VademecumHesapYonetimiListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<VademecumHesapYonetimiListeResponse>?> GetEczaneListesiByHataTipi(int page = 1, int pageSize = 50, int? ilNo = null, int? ilceNo = null, 
        string? hataTipi = null, string? search = null, CancellationToken cancellationToken = default)
    {
        var queryParams = new List<string>
        {
            $"{StringTable.CachedString145()}{page}",
            $"{StringTable.CachedString146()}{pageSize}"
        };
        if (ilNo.HasValue) queryParams.Add($"{StringTable.CachedString147()}{ilNo.Value}");
        if (ilceNo.HasValue) queryParams.Add($"{StringTable.CachedString148()}{ilceNo.Value}");
        // hataTipi is escaped like search and added just before it, so the parts run page,
        // pageSize, il, ilce, hataTipi, search.
        if (!string.IsNullOrEmpty(hataTipi)) queryParams.Add($"{StringTable.CachedString153()}{Uri.EscapeDataString(hataTipi)}");
        if (!string.IsNullOrEmpty(search)) queryParams.Add($"{StringTable.CachedString149()}{Uri.EscapeDataString(search)}");

        var response = await SendAsync(HttpMethod.Get, $"{StringTable.CachedString204()}{string.Join(StringTable.CachedString151(), queryParams)}", cancellationToken);
        return await ReadApiResponseAsync<VademecumHesapYonetimiListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<VademecumHesapYonetimiHataTipiGruplariResponse>?> GetHataTipiGruplari(CancellationToken cancellationToken = default)
    {
        // No query string is built, so the path is sent as it stands.
        var response = await SendAsync(HttpMethod.Get, StringTable.CachedString204(), cancellationToken);
        return await ReadApiResponseAsync<VademecumHesapYonetimiHataTipiGruplariResponse>(response, cancellationToken);
    }
}
