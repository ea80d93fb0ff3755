using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    // ——— Bilgilendirme lookup ———

    public async Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>?> GetBilgilendirmeFirmaLookupAsync(
        string? search = null,
        CancellationToken cancellationToken = default)
    {
        // Blank or whitespace-only search uses the path without a search term. Otherwise the term
        // is escaped so characters like '&', '?' or spaces can't split the query. The
        // null-forgiving operator holds because IsNullOrWhiteSpace returned false.
        var path = string.IsNullOrWhiteSpace(search)
            ? Resources.StringTable.CachedString115()
            : Resources.StringTable.CachedString114() + Uri.EscapeDataString(search!);
        var response = await SendAsync(HttpMethod.Get, path, cancellationToken, null);
        return await ReadApiResponseAsync<IReadOnlyList<SelectLookupItemResponse>>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>?> GetBilgilendirmeIstemciLookupAsync(
        string? search = null,
        CancellationToken cancellationToken = default)
    {
        // Same rule as the company lookup: blank search takes the unfiltered path, and any other
        // term is appended escaped.
        var path = string.IsNullOrWhiteSpace(search)
            ? Resources.StringTable.CachedString117()
            : Resources.StringTable.CachedString116() + Uri.EscapeDataString(search!);
        var response = await SendAsync(HttpMethod.Get, path, cancellationToken, null);
        return await ReadApiResponseAsync<IReadOnlyList<SelectLookupItemResponse>>(response, cancellationToken);
    }

    // ——— Bilgilendirme ———

    public async Task<ApiResponse<BilgilendirmeListeResponse>?> GetBilgilendirmeListeAsync(
        BilgilendirmeListeRequest? request,
        CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default instance, so the POST always carries a JSON body
        // rather than "null".
        var json = JsonSerializer.Serialize(request ?? new BilgilendirmeListeRequest());
        var content = new StringContent(json, Encoding.UTF8, Resources.StringTable.CachedString19());
        var response = await SendAsync(HttpMethod.Post, Resources.StringTable.CachedString118(), cancellationToken, content);
        return await ReadApiResponseAsync<BilgilendirmeListeResponse>(response, cancellationToken);
    }

    // ——— Client Only ———

    public async Task<ApiResponse<ClientBilgilendirmeListeResponse>?> GetClientBilgilendirmeListeAsync(
        string istemciAnahtar,
        CancellationToken cancellationToken = default)
    {
        // The client key is escaped before it is appended. A null key makes Uri.EscapeDataString
        // throw ArgumentNullException before any request is sent. This also applies to the other
        // client-key calls below.
        var response = await SendRawAsync(HttpMethod.Get, Resources.StringTable.CachedString119() + Uri.EscapeDataString(istemciAnahtar), cancellationToken, null);
        return await ReadApiResponseAsync<ClientBilgilendirmeListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<AyarListeResponse>?> GetClientFirmaAyarAsync(
        string istemciAnahtar,
        CancellationToken cancellationToken = default)
    {
        var response = await SendRawAsync(HttpMethod.Get, Resources.StringTable.CachedString120() + Uri.EscapeDataString(istemciAnahtar), cancellationToken, null);
        return await ReadApiResponseAsync<AyarListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientFirmaVeriGonderimResponse>?> GetClientFirmaVeriAsync(
        string istemciAnahtar,
        CancellationToken cancellationToken = default)
    {
        var response = await SendRawAsync(HttpMethod.Get, Resources.StringTable.CachedString121() + Uri.EscapeDataString(istemciAnahtar), cancellationToken, null);
        return await ReadApiResponseAsync<ClientFirmaVeriGonderimResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientHesapResponse>?> GetClientHesapAsync(
        string istemciAnahtar,
        CancellationToken cancellationToken = default)
    {
        var response = await SendRawAsync(HttpMethod.Get, Resources.StringTable.CachedString122() + Uri.EscapeDataString(istemciAnahtar), cancellationToken, null);
        return await ReadApiResponseAsync<ClientHesapResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<IlIlceLookupItemResponse>>?> GetClientHesapIlcelerAsync(
        int ilNo,
        CancellationToken cancellationToken = default)
    {
        // The province number is appended without escaping, since an int formats only as digits
        // and an optional sign.
        var response = await SendRawAsync(HttpMethod.Get, $"{Resources.StringTable.CachedString123()}{ilNo}", cancellationToken, null);
        return await ReadApiResponseAsync<IReadOnlyList<IlIlceLookupItemResponse>>(response, cancellationToken);
    }
}
