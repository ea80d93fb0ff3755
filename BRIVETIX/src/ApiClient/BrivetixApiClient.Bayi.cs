/*
 * Each method wraps one dealer-related call. It builds either a UTF-8 JSON body from the request
 * data or a URL path/query, passes the HTTP verb, the path and the cancellation token to
 * SendAsync, and hands the result to ReadApiResponseAsync typed to that endpoint's payload. Bodies
 * use System.Text.Json default options, so property names go out as declared (PascalCase) and null
 * values are written as JSON null.
 */
using System.Collections.Generic;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <inheritdoc />
    public async Task<ApiResponse<BayiListeResponse>?> BayiListeAsync(
        BayiListeRequest request,
        CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default BayiListeRequest, so the body is always a JSON
        // object. The explicit JsonSerializerOptions? cast picks the options overload of
        // Serialize; a bare null would be ambiguous between overloads.
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new BayiListeRequest(), (JsonSerializerOptions?)null),
            Encoding.UTF8,
            BrivetixEndpoints.JsonMediaType);
        var response = await SendAsync(HttpMethod.Post, BrivetixEndpoints.BayiListe, cancellationToken, content);
        return await ReadApiResponseAsync<BayiListeResponse>(response, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<ApiResponse<BayiDetailResponse>?> BayiDetayAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // The id is embedded in the path, not sent as a body; for example id 5 gives
        // "{BayiDetay}/5".
        var response = await SendAsync(
            HttpMethod.Get,
            $"{BrivetixEndpoints.BayiDetay}/{id}",
            cancellationToken);
        return await ReadApiResponseAsync<BayiDetailResponse>(response, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<ApiResponse<bool>?> BayiVeriGonderebilirAsync(
        int id,
        bool veriGonderebilir,
        CancellationToken cancellationToken = default)
    {
        // An anonymous object fixes the wire shape to {"Id":…,"VeriGonderebilir":…}; renaming
        // these properties changes the JSON field names.
        var content = new StringContent(JsonSerializer.Serialize(new
        {
            Id = id,
            VeriGonderebilir = veriGonderebilir
        }), Encoding.UTF8, BrivetixEndpoints.JsonMediaType);
        var response = await SendAsync(HttpMethod.Post, BrivetixEndpoints.BayiVeriGonderebilirGuncelle, cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<ApiResponse<bool>?> BayiSnAraligiGuncelleAsync(
        int id,
        int? minSn,
        int? maxSn,
        CancellationToken cancellationToken = default)
    {
        // Null minSn or maxSn is sent as an explicit JSON null rather than being omitted, so the
        // fields are always present.
        var content = new StringContent(JsonSerializer.Serialize(new { Id = id, MinSn = minSn, MaxSn = maxSn }), Encoding.UTF8, BrivetixEndpoints.JsonMediaType);
        var response = await SendAsync(HttpMethod.Post, BrivetixEndpoints.BayiSnAraligiGuncelle, cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<ApiResponse<bool>?> BayiBilgilendirmeAktarGuncelleAsync(
        int id,
        DateTime? tarih,
        CancellationToken cancellationToken = default)
    {
        // A null tarih is serialized as "Tarih":null; a value uses the serializer's ISO 8601 date
        // format.
        var content = new StringContent(JsonSerializer.Serialize(new { Id = id, Tarih = tarih }), Encoding.UTF8, BrivetixEndpoints.JsonMediaType);
        var response = await SendAsync(HttpMethod.Post, BrivetixEndpoints.BayiBilgilendirmeAktarGuncelle, cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<ApiResponse<int>?> BayiBilgilendirmeAktarTopluGuncelleAsync(
        DateTime? tarih,
        IReadOnlyList<int>? firmaNoListesi = null,
        bool? veriGonderebilir = null,
        int? minSn = null,
        int? maxSn = null,
        CancellationToken cancellationToken = default)
    {
        // A null firmaNoListesi is sent as [] rather than null. The other optional filters are
        // sent as null when unset. The int result comes from ReadApiResponseAsync<int>.
        var content = new StringContent(JsonSerializer.Serialize(new { VeriGonderebilir = veriGonderebilir, MinSn = minSn, MaxSn = maxSn, Tarih = tarih, FirmaNoListesi = firmaNoListesi ?? Array.Empty<int>() }), Encoding.UTF8, BrivetixEndpoints.JsonMediaType);
        var response = await SendAsync(HttpMethod.Post, BrivetixEndpoints.BayiBilgilendirmeAktarTopluGuncelle, cancellationToken, content);
        return await ReadApiResponseAsync<int>(response, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<ApiResponse<int>?> BayiVeriGonderebilirTopluGuncelleAsync(
        bool veriGonderebilir,
        IReadOnlyList<int>? firmaNoListesi = null,
        CancellationToken cancellationToken = default)
    {
        // Same null-to-empty-array rule for FirmaNoListesi as the bulk date update. Only the flag
        // and the list are sent.
        var content = new StringContent(JsonSerializer.Serialize(new { VeriGonderebilir = veriGonderebilir, FirmaNoListesi = firmaNoListesi ?? Array.Empty<int>() }), Encoding.UTF8, BrivetixEndpoints.JsonMediaType);
        var response = await SendAsync(HttpMethod.Post, BrivetixEndpoints.BayiVeriGonderebilirTopluGuncelle, cancellationToken, content);
        return await ReadApiResponseAsync<int>(response, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<ApiResponse<BilgilendirmeDetailResponse>?> BayiBilgilendirmeDetayAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // Same path-segment pattern as BayiDetayAsync, against the notification detail endpoint.
        var response = await SendAsync(
            HttpMethod.Get,
            $"{BrivetixEndpoints.BayiBilgilendirmeDetay}/{id}",
            cancellationToken);
        return await ReadApiResponseAsync<BilgilendirmeDetailResponse>(response, cancellationToken);
    }

    /// <inheritdoc />
    public async Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>?> BayiSelectListAsync(
        string? search = null,
        CancellationToken cancellationToken = default)
    {
        // Null or empty search adds no query string. Otherwise the value is percent-encoded, so "a
        // b" becomes "?search=a%20b".
        var query = string.IsNullOrEmpty(search) ? "" : $"?search={Uri.EscapeDataString(search)}";
        var response = await SendAsync(
            HttpMethod.Get,
            BrivetixEndpoints.BayiSelectList + query,
            cancellationToken);
        // The payload is read as a read-only list of lookup items.
        return await ReadApiResponseAsync<IReadOnlyList<SelectLookupItemResponse>>(response, cancellationToken);
    }
}
