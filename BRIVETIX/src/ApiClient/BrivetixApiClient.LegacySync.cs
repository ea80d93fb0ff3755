/*
 * Wraps several API endpoints: a paged account list query, legacy sync operations (source test,
 * dry run, start, cancel) and an update file download. Most methods build a relative URL and an
 * optional JSON body, pass them to SendAsync, and decode the reply with ReadApiResponseAsync into
 * an ApiResponse of the expected type. The start call builds its own HttpRequestMessage and sends
 * it through _httpClient. The download streams the response body straight to disk and reports
 * progress through an optional callback.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumHesapYonetimiListAsync(
        int page = 1,
        int pageSize = 10,
        int? ilNo = null,
        int? ilceNo = null,
        string? hataTipi = null,
        string? search = null,
        CancellationToken cancellationToken = default)
    {
        // Page and page size are always sent. Each filter below is added only when set, so page 2
        // with ilNo 34 gives "page=2&pageSize=10&ilNo=34".
        var queryParams = new List<string>
        {
            $"page={page}",
            $"pageSize={pageSize}"
        };

        if (ilNo.HasValue)
            queryParams.Add($"ilNo={ilNo.Value}");
        if (ilceNo.HasValue)
            queryParams.Add($"ilceNo={ilceNo.Value}");
        // Free-text values are escaped so spaces, ampersands or equals signs cannot break the
        // query string. The integer filters need no escaping.
        if (!string.IsNullOrEmpty(hataTipi))
            queryParams.Add($"hataTipi={Uri.EscapeDataString(hataTipi)}");
        if (!string.IsNullOrEmpty(search))
            queryParams.Add($"search={Uri.EscapeDataString(search)}");

        var url = $"vademecum/hesap-liste?{string.Join("&", queryParams)}";
        var resp = await SendAsync(HttpMethod.Get, url, cancellationToken, null);
        return await ReadApiResponseAsync<VademecumHesapYonetimiListeResponse>(resp, cancellationToken);
    }

    // ==================== Legacy Sync ====================

    public async Task<ApiResponse<LegacySyncTestSourceResponse>> LegacySyncTestSourceAsync(CancellationToken cancellationToken = default)
    {
        var resp = await SendAsync(HttpMethod.Get, "legacy-sync/test-source", cancellationToken, null);
        return await ReadApiResponseAsync<LegacySyncTestSourceResponse>(resp, cancellationToken);
    }

    public async Task<ApiResponse<LegacySyncDryRunResponse>> LegacySyncDryRunAsync(LegacySyncDryRunRequest request, CancellationToken cancellationToken = default)
    {
        // The request is serialized with the shared JsonOptions, so property naming matches the
        // other JSON calls.
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, "application/json");
        var resp = await SendAsync(HttpMethod.Post, "legacy-sync/dry-run", cancellationToken, content);
        return await ReadApiResponseAsync<LegacySyncDryRunResponse>(resp, cancellationToken);
    }

    public async Task<ApiResponse<LegacySyncStartResponse>> LegacySyncStartAsync(LegacySyncStartRequest request, CancellationToken cancellationToken = default)
    {
        var json = JsonSerializer.Serialize(request, JsonOptions);
        var content = new StringContent(json, Encoding.UTF8, "application/json");

        // This call builds the message itself and sends it through _httpClient rather than
        // SendAsync, so the Authorization header set here is the only one this method adds.
        using var req = new HttpRequestMessage(HttpMethod.Post, "legacy-sync/start")
        {
            Content = content
        };
        if (!string.IsNullOrEmpty(_bearerToken))
        {
            req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _bearerToken);
        }

        var resp = await _httpClient.SendAsync(req, cancellationToken);
        return await ReadApiResponseAsync<LegacySyncStartResponse>(resp, cancellationToken);
    }

    public async Task<ApiResponse<object>> LegacySyncCancelAsync(Guid runId, CancellationToken cancellationToken = default)
    {
        // The D format writes the GUID as 32 hex digits separated by hyphens, with no braces.
        var url = $"legacy-sync/cancel?runId={runId:D}";
        // An empty JSON object is posted as the body. The run id travels only in the query string.
        var resp = await SendAsync(HttpMethod.Post, url, cancellationToken, new StringContent("{}", Encoding.UTF8, "application/json"));
        return await ReadApiResponseAsync<object>(resp, cancellationToken);
    }

    public async Task<string> DownloadGuncellemeDosyaIndirAsync(int guncellemeNo, string istemciAnahtar, string hedefDosyaYolu, Action<int, long, long>? indirmeIlerleme = null, CancellationToken cancellationToken = default)
    {
        var url = $"guncelleme/{guncellemeNo}/dosya-indir?istemciAnahtar={Uri.EscapeDataString(istemciAnahtar)}";
        using var req = new HttpRequestMessage(HttpMethod.Get, url);
        // ResponseHeadersRead returns as soon as the headers arrive, so the body can be streamed
        // instead of buffered. A non-success status throws on the next line, before any file or
        // directory is created.
        using var response = await _httpClient.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        response.EnsureSuccessStatusCode();
        // Without a Content-Length header the total is 0. The loop then reports 0 percent, and
        // only the final callback reports 100.
        var totalBytes = response.Content.Headers.ContentLength ?? 0;
        var directory = Path.GetDirectoryName(hedefDosyaYolu);
        if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            Directory.CreateDirectory(directory);

        await using var stream = await response.Content.ReadAsStreamAsync(cancellationToken);
        // FileMode.Create overwrites any existing file at the target path.
        await using var fileStream = new FileStream(hedefDosyaYolu, FileMode.Create, FileAccess.Write, FileShare.None);
        var buffer = new byte[81920];
        long downloadedBytes = 0;
        int bytesRead;

        while ((bytesRead = await stream.ReadAsync(buffer, cancellationToken)) > 0)
        {
            await fileStream.WriteAsync(buffer.AsMemory(0, bytesRead), cancellationToken);
            downloadedBytes += bytesRead;

            if (indirmeIlerleme != null)
            {
                // Multiplying before dividing keeps integer precision. For example, 50,000 of
                // 200,000 bytes gives 25.
                var yuzde = totalBytes > 0 ? (int)((downloadedBytes * 100) / totalBytes) : 0;
                indirmeIlerleme(yuzde, downloadedBytes, totalBytes);
            }
        }

        if (indirmeIlerleme != null)
        {
            // When the size was unknown, the byte count actually written stands in as the total,
            // so the last report shows a completed transfer.
            var finalTotal = totalBytes > 0 ? totalBytes : downloadedBytes;
            indirmeIlerleme(100, finalTotal, finalTotal);
        }

        return hedefDosyaYolu;
    }
}
