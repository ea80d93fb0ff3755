/*
 * Maps each server endpoint to one async method on the client. The drug warning and side-effect
 * CRUD calls hand a route constant to shared Execute*Request helpers. The update-package and
 * assignment calls build their URLs here and go through SendAsync and ReadApiResponseAsync. Most
 * client-side calls post JSON straight through the _httpClient field and parse the reply with
 * ReadApiResponseAsync. IndirGuncellemeDosyaAsync differs from the rest: it streams a package file
 * to disk and returns the saved path, or null, instead of an ApiResponse envelope.
 */
using System.Net.Http.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.Extensions.Http;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Create, update and delete use the same IlacUyariOnlem route constant; for update and delete
    /// the id goes to the helper separately, and the helper decides how it joins the route.
    /// </summary>
    public Task<ApiResponse<IlacUyariOnlemDetailResponse>> CreateIlacUyariOnlemAsync(CreateIlacUyariOnlemRequest request, CancellationToken cancellationToken = default)
        => ExecuteCreateRequest<IlacUyariOnlemDetailResponse, CreateIlacUyariOnlemRequest>(BrivetixApiRoutes.Brivetix.IlacUyariOnlem, request, cancellationToken);

    /// <summary>
    /// Update reuses the create request type as its body, and the result carries only a bool
    /// instead of the updated record.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateIlacUyariOnlemAsync(int id, CreateIlacUyariOnlemRequest request, CancellationToken cancellationToken = default)
        => ExecuteUpdateRequest(BrivetixApiRoutes.Brivetix.IlacUyariOnlem, id, request, cancellationToken);

    public Task<ApiResponse<bool>> DeleteIlacUyariOnlemAsync(int id, CancellationToken cancellationToken = default)
        => ExecuteDeleteRequest(BrivetixApiRoutes.Brivetix.IlacUyariOnlem, id, cancellationToken);

    // ----- IlacYanEtki Client (Brivetix.Ilaclar/IlacYanEtki) -----
    public Task<ApiResponse<IlacYanEtkiListeResponse>> GetIlacYanEtkiListeAsync(IlacYanEtkiListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteListRequest<IlacYanEtkiListeResponse, IlacYanEtkiListeRequest>(BrivetixApiRoutes.BrivetixIlaclar.IlacYanEtki, request, cancellationToken);

    /// <summary>
    /// Get-by-id and create both return the detail shape, so a caller can use a newly created
    /// side-effect entry the same way as a fetched one.
    /// </summary>
    public Task<ApiResponse<IlacYanEtkiDetailResponse>> GetIlacYanEtkiByIdAsync(int id, CancellationToken cancellationToken = default)
        => ExecuteGetByIdRequest<IlacYanEtkiDetailResponse>(BrivetixApiRoutes.BrivetixIlaclar.IlacYanEtki, id, cancellationToken);

    public Task<ApiResponse<IlacYanEtkiDetailResponse>> CreateIlacYanEtkiAsync(CreateIlacYanEtkiRequest request, CancellationToken cancellationToken = default)
        => ExecuteCreateRequest<IlacYanEtkiDetailResponse, CreateIlacYanEtkiRequest>(BrivetixApiRoutes.BrivetixIlaclar.IlacYanEtki, request, cancellationToken);

    public Task<ApiResponse<bool>> UpdateIlacYanEtkiAsync(int id, CreateIlacYanEtkiRequest request, CancellationToken cancellationToken = default)
        => ExecuteUpdateRequest(BrivetixApiRoutes.BrivetixIlaclar.IlacYanEtki, id, request, cancellationToken);

    public Task<ApiResponse<bool>> DeleteIlacYanEtkiAsync(int id, CancellationToken cancellationToken = default)
        => ExecuteDeleteRequest(BrivetixApiRoutes.BrivetixIlaclar.IlacYanEtki, id, cancellationToken);

    // ----- UygulamaGuncelleme Client (Brivetix.Ilaclar/UygulamaGuncelleme) -----
    public async Task<ApiResponse<UygulamaGuncellemeListeResponse>> GetUygulamaGuncellemeListeAsync(UygulamaGuncellemeListeRequest request, CancellationToken cancellationToken = default)
    {
        // BuildCrudListUrl turns the list request into the URL to query. The list route constant
        // is UygulamaGuncellemeListe, not the base UygulamaGuncelleme route that create posts to.
        var url = BuildCrudListUrl(BrivetixApiRoutes.BrivetixIlaclar.UygulamaGuncellemeListe, request);
        // A GET carries no body, so null is passed as the content argument.
        var response = await SendAsync(HttpMethod.Get, url, cancellationToken, null);
        return await ReadApiResponseAsync<UygulamaGuncellemeListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<UygulamaGuncellemeDetailResponse>> GetUygulamaGuncellemeByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        // Unlike the Execute helpers above, the id goes into the path through the route function
        // UygulamaGuncellemeById, which get and delete both share.
        var response = await SendAsync(HttpMethod.Get, BrivetixApiRoutes.BrivetixIlaclar.UygulamaGuncellemeById(id), cancellationToken, null);
        return await ReadApiResponseAsync<UygulamaGuncellemeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<UygulamaGuncellemeDetailResponse>> CreateUygulamaGuncellemeAsync(CreateUygulamaGuncellemeRequest request, CancellationToken cancellationToken = default)
    {
        // JsonContent.Create serializes the request into a JSON body that is handed to SendAsync
        // as ready-made content.
        var response = await SendAsync(HttpMethod.Post, BrivetixApiRoutes.BrivetixIlaclar.UygulamaGuncelleme, cancellationToken, JsonContent.Create(request));
        return await ReadApiResponseAsync<UygulamaGuncellemeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DeleteUygulamaGuncellemeAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Delete, BrivetixApiRoutes.BrivetixIlaclar.UygulamaGuncellemeById(id), cancellationToken, null);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    /// <summary>
    /// The file bytes go in a separate call after the update record exists, addressed by its id.
    /// The reply returns the detail record as it stands after the upload.
    /// </summary>
    public async Task<ApiResponse<UygulamaGuncellemeDetailResponse>> UploadGuncellemeDosyaAsync(int id, Stream fileStream, string fileName, CancellationToken cancellationToken = default)
    {
        // StreamContent disposes the stream it wraps, so the caller's fileStream is closed once
        // this method returns and cannot be reused afterwards.
        using var content = new MultipartFormDataContent();
        using var streamContent = new StreamContent(fileStream);
        // The part is always labelled as generic binary, whatever the file name's extension.
        streamContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
        // The server reads the file from the form field named "dosya". fileName becomes the part's
        // filename in its Content-Disposition header.
        content.Add(streamContent, "dosya", fileName);
        var response = await SendAsync(HttpMethod.Post, BrivetixApiRoutes.BrivetixIlaclar.UygulamaGuncellemeDosyaUpload(id), cancellationToken, content);
        return await ReadApiResponseAsync<UygulamaGuncellemeDetailResponse>(response, cancellationToken);
    }

    // ----- UygulamaGuncellemeFirmaAtama Client (Brivetix.Ilaclar/UygulamaGuncellemeFirmaAtama) -----
    public async Task<ApiResponse<IReadOnlyList<FirmaGuncellemeAtamaResponse>>> GetGuncellemeAtamalarAsync(int id, CancellationToken cancellationToken = default)
        => await GetAsync<IReadOnlyList<FirmaGuncellemeAtamaResponse>>(BrivetixApiRoutes.BrivetixIlaclar.GuncellemeAtamaById(id), cancellationToken);

    /// <summary>
    /// The update id is placed in the route path, and BuildCrudListUrl adds the paging and filter
    /// request on top of it.
    /// </summary>
    public async Task<ApiResponse<GuncellemeFirmaAtamaListeResponse>> GetGuncellemeFirmaAtamaListeAsync(int id, GuncellemeFirmaAtamaListeRequest request, CancellationToken cancellationToken = default)
    {
        var url = BuildCrudListUrl(BrivetixApiRoutes.BrivetixIlaclar.GuncellemeFirmaAtamaListeById(id), request);
        var response = await SendAsync(HttpMethod.Get, url, cancellationToken, null);
        return await ReadApiResponseAsync<GuncellemeFirmaAtamaListeResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Sends the same request type as the list call, but builds the query by hand so that only the
    /// two text filters are sent; the result is the matching firm numbers alone.
    /// </summary>
    public async Task<ApiResponse<IReadOnlyList<int>>> GetGuncellemeFirmaAtamaFirmaNolarAsync(int id, GuncellemeFirmaAtamaListeRequest request, CancellationToken cancellationToken = default)
    {
        var query = new List<string>();
        // request?. lets a null request through: both checks then fail and the bare route is used.
        // Values that are empty or whitespace are dropped, and the rest are percent-escaped, so a
        // filter of "a&b" is sent as "a%26b" and cannot split the query.
        if (!string.IsNullOrWhiteSpace(request?.BaslikGoruntulemeDegeri)) query.Add($"BaslikGoruntulemeDegeri={Uri.EscapeDataString(request.BaslikGoruntulemeDegeri)}");
        if (!string.IsNullOrWhiteSpace(request?.Filter)) query.Add($"Filter={Uri.EscapeDataString(request.Filter)}");
        // The "?" is added only when at least one filter exists. With only Filter="x", the URL is
        // the route followed by "?Filter=x".
        var url = query.Count > 0
            ? $"{BrivetixApiRoutes.BrivetixIlaclar.GuncellemeFirmaAtamaFirmaNolar(id)}?{string.Join("&", query)}"
            : BrivetixApiRoutes.BrivetixIlaclar.GuncellemeFirmaAtamaFirmaNolar(id);
        return await GetAsync<IReadOnlyList<int>>(url, cancellationToken);
    }

    /// <summary>
    /// Assignment posts through the shared PostAsync helper and reports success as a bool.
    /// </summary>
    public async Task<ApiResponse<bool>> FirmaGuncellemeAtaAsync(FirmaGuncellemeAtamaRequest request, CancellationToken cancellationToken = default)
        => await PostAsync(BrivetixApiRoutes.BrivetixIlaclar.FirmaGuncellemeAta, request, cancellationToken);

    // ----- ClientGuncelleme (Brivetix.Ilaclar/ClientGuncelleme) -----
    public async Task<ApiResponse<ClientGuncellemeKontrolResponse>> ClientGuncellemeKontrolAsync(string istemciAnahtar, string mevcutSurum, string? kanal = null, string? platform = null, string? arch = null, CancellationToken cancellationToken = default)
        => await GetAsync<ClientGuncellemeKontrolResponse>(BrivetixApiRoutes.BrivetixIlaclar.ClientGuncellemeKontrol(istemciAnahtar, mevcutSurum, kanal, platform, arch), cancellationToken);

    /// <summary>
    /// Goes around the ApiResponse envelope. A non-success status returns null with no error
    /// detail, and success returns the full path the file was written to, which can differ from
    /// hedefDosyaYolu.
    /// </summary>
    public async Task<string?> IndirGuncellemeDosyaAsync(int guncellemeNo, string istemciAnahtar, string hedefDosyaYolu, Action<int, long, long>? indirmeIlerleme = null, CancellationToken cancellationToken = default)
    {
        var url = BrivetixApiRoutes.BrivetixIlaclar.ClientGuncellemeIndir(guncellemeNo, istemciAnahtar);
        // ResponseHeadersRead returns as soon as the headers arrive, so the body is streamed
        // rather than buffered in memory. The using keeps the response alive until the copy below
        // has finished.
        using var httpResponse = await _httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        if (!httpResponse.IsSuccessStatusCode)
        {
            return null;
        }
        // The plain filename is preferred, with surrounding quotes trimmed. The extended
        // FileNameStar value is used only when the plain one is absent.
        var sunucuDosyaAdi = httpResponse.Content.Headers.ContentDisposition?.FileName?.Trim('"')
                             ?? httpResponse.Content.Headers.ContentDisposition?.FileNameStar;
        // Backslashes are turned into '/' first, so GetFileName strips the directory parts on
        // every platform. A name such as "..\\x\\app.zip" is reduced to "app.zip", and a null name
        // stays null.
        var dosyaAdi = Path.GetFileName(sunucuDosyaAdi?.Replace('\\', '/'));
        // An empty name, ".", or ".." would not give a usable file, so a name built from the id is
        // used instead; update 42 becomes "guncelleme_42.bin".
        if (string.IsNullOrWhiteSpace(dosyaAdi) || dosyaAdi == "." || dosyaAdi == "..")
            dosyaAdi = $"guncelleme_{guncellemeNo}.bin";
        // An existing rooted directory gets the server file name appended. A path that has an
        // extension keeps its name but takes the server file's extension, so "C:\\tmp\\setup.exe"
        // with "app.msi" becomes "C:\\tmp\\setup.msi". Any other path is treated as a directory.
        if (Path.IsPathRooted(hedefDosyaYolu) && Directory.Exists(hedefDosyaYolu))
            hedefDosyaYolu = Path.Combine(hedefDosyaYolu, dosyaAdi);
        else if (Path.HasExtension(hedefDosyaYolu))
            hedefDosyaYolu = Path.ChangeExtension(hedefDosyaYolu, Path.GetExtension(dosyaAdi)) ?? hedefDosyaYolu;
        else
            hedefDosyaYolu = Path.Combine(hedefDosyaYolu, dosyaAdi);
        // Missing parent directories are created first. A bare file name has no directory part, so
        // this step is skipped for it.
        var dir = Path.GetDirectoryName(hedefDosyaYolu);
        if (!string.IsNullOrEmpty(dir))
            Directory.CreateDirectory(dir);
        // -1 marks an unknown length when the server sends no Content-Length, and the progress
        // callback receives it as the total.
        var toplam = httpResponse.Content.Headers.ContentLength ?? -1L;
        // 81920 bytes is the same buffer size the stream copy methods use by default. It sizes
        // both the read buffer and the FileStream buffer.
        const int bufferSize = 81920;
        var totalRead = 0L;
        // FileMode.Create overwrites any existing file, and FileShare.None keeps other openers out
        // until the copy is done.
        await using (var source = await httpResponse.Content.ReadAsStreamAsync(cancellationToken))
        await using (var dest = new FileStream(hedefDosyaYolu, FileMode.Create, FileAccess.Write, FileShare.None, bufferSize))
        {
            var buffer = new byte[bufferSize];
            int read;
            // The loop ends when ReadAsync returns 0 at the end of the body. Cancellation is
            // checked on every read and every write.
            while ((read = await source.ReadAsync(buffer, cancellationToken)) > 0)
            {
                // Only the first read bytes of the buffer are written, because the last chunk is
                // usually shorter than the buffer.
                await dest.WriteAsync(buffer.AsMemory(0, read), cancellationToken);
                totalRead += read;
                // Called after each chunk with the running byte count, first narrowed to int and
                // then as a long, followed by the total or -1.
                indirmeIlerleme?.Invoke((int)totalRead, totalRead, toplam);
            }
        }
        return hedefDosyaYolu;
    }

    /// <summary>
    /// The optional channel, platform and architecture filters are all passed to the route function
    /// that builds the URL.
    /// </summary>
    public async Task<ApiResponse<KurulumSurumListResponse>> GetKurulumSurumlerAsync(string? kanal = null, string? platform = null, string? arch = null, CancellationToken cancellationToken = default)
        => await GetAsync<KurulumSurumListResponse>(BrivetixApiRoutes.BrivetixIlaclar.KurulumSurumler(kanal, platform, arch), cancellationToken);

    // ----- Ayar (Client Firma / Client İstemci) -----
    public async Task<ApiResponse<AyarListeResponse>> GetClientFirmaAyarAsync(string istemciAnahtar, CancellationToken cancellationToken = default)
    {
        // The client key travels in the query string, escaped. Uri.EscapeDataString throws
        // ArgumentNullException if the key is null.
        var url = $"{BrivetixApiRoutes.BrivetixClient.FirmaAyarListe}?istemciAnahtar={Uri.EscapeDataString(istemciAnahtar)}";
        return await GetAsync<AyarListeResponse>(url, cancellationToken);
    }

    public async Task<ApiResponse<bool>> SaveClientFirmaAyarAsync(ClientAyarRequest request, CancellationToken cancellationToken = default)
    {
        // The client settings saves post JSON straight through _httpClient rather than through
        // SendAsync. Saving firm settings returns a bool.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.FirmaAyarKaydet, request, cancellationToken);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<AyarListeResponse>> GetClientIstemciAyarAsync(string istemciAnahtar, CancellationToken cancellationToken = default)
    {
        var url = $"{BrivetixApiRoutes.BrivetixClient.IstemciAyarListe}?istemciAnahtar={Uri.EscapeDataString(istemciAnahtar)}";
        return await GetAsync<AyarListeResponse>(url, cancellationToken);
    }

    /// <summary>
    /// Saving per-client settings returns an int rather than a bool.
    /// </summary>
    public async Task<ApiResponse<int>> SaveClientIstemciAyarAsync(ClientAyarRequest request, CancellationToken cancellationToken = default)
    {
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.IstemciAyarKaydet, request, cancellationToken);
        return await ReadApiResponseAsync<int>(response, cancellationToken);
    }

    public async Task<ApiResponse<SyncAyarDefaultsResponse>> SyncClientAyarDefaultsAsync(ClientAyarRequest request, CancellationToken cancellationToken = default)
    {
        // Unlike the other posts in this file, a null request is caught here and returns a failed
        // envelope without any network call.
        if (request == null)
            return new ApiResponse<SyncAyarDefaultsResponse> { Success = false, Errors = "İstek boş" };

        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.AyarDefaultsSync, request, cancellationToken);
        return await ReadApiResponseAsync<SyncAyarDefaultsResponse>(response, cancellationToken);
    }

    // ----- Receteler (Client Reçete) -----
    public async Task<ApiResponse<ClientReceteKaydetResponse>> SaveClientReceteAsync(ClientReceteKaydetRequest request, CancellationToken cancellationToken = default)
    {
        // The recipe is posted as JSON, and the reply is parsed into the save result shape.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.ReceteKaydet, request, cancellationToken);
        return await ReadApiResponseAsync<ClientReceteKaydetResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientReceteDetayResponse>> GetClientReceteByIdAsync(string istemciAnahtar, int receteNo, CancellationToken cancellationToken = default)
    {
        // The recipe number goes in the path and the client key goes in the escaped query.
        var url = $"{BrivetixApiRoutes.BrivetixClient.ReceteById(receteNo)}?istemciAnahtar={Uri.EscapeDataString(istemciAnahtar)}";
        return await GetAsync<ClientReceteDetayResponse>(url, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<ClientReceteOzetResponse>>> GetClientReceteListeAsync(string istemciAnahtar, int take = 50, CancellationToken cancellationToken = default)
    {
        // take is appended as it is, with no check; the default gives "&take=50", and zero or
        // negative values are sent unchanged.
        var url = $"{BrivetixApiRoutes.BrivetixClient.ReceteListe}?istemciAnahtar={Uri.EscapeDataString(istemciAnahtar)}&take={take}";
        return await GetAsync<IReadOnlyList<ClientReceteOzetResponse>>(url, cancellationToken);
    }

    // ----- Firma veri gönderim -----
    public async Task<ApiResponse<ClientFirmaVeriGonderimResponse>> GetClientFirmaVeriGonderimAsync(string istemciAnahtar, CancellationToken cancellationToken = default)
    {
        // The firm's data-sending information is read by client key alone, using the same escaped
        // query as the settings reads.
        var url = $"{BrivetixApiRoutes.BrivetixClient.FirmaVeriGonderim}?istemciAnahtar={Uri.EscapeDataString(istemciAnahtar)}";
        return await GetAsync<ClientFirmaVeriGonderimResponse>(url, cancellationToken);
    }

    // ----- İlaç ara -----
    public async Task<ApiResponse<ClientIlacAraResponse>> SearchClientIlacAsync(ClientIlacAraRequest request, CancellationToken cancellationToken = default)
    {
        // The search criteria go in a POST body instead of the query string.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.IlacAra, request, cancellationToken);
        return await ReadApiResponseAsync<ClientIlacAraResponse>(response, cancellationToken);
    }

    // ----- Client İlaç Kullanım Bilgi Formu -----
    public async Task<ApiResponse<ClientIlacKullanimBilgiResponse>> GetClientIlacKullanimBilgiAsync(ClientIlacKullanimBilgiRequest request, CancellationToken cancellationToken = default)
    {
        // This is a read, but its request still travels as a POST body, like the other client drug
        // calls below.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.IlacKullanimBilgi, request, cancellationToken);
        return await ReadApiResponseAsync<ClientIlacKullanimBilgiResponse>(response, cancellationToken);
    }

    // ----- Client İlaç Bilgilendirme -----
    public async Task<ApiResponse<ClientIlacBilgilendirmeResponse>> GetClientIlacBilgilendirmeAsync(ClientIlacBilgilendirmeRequest request, CancellationToken cancellationToken = default)
    {
        // The information lookup also posts its request and parses the typed reply.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.IlacBilgilendirme, request, cancellationToken);
        return await ReadApiResponseAsync<ClientIlacBilgilendirmeResponse>(response, cancellationToken);
    }

    // ----- Client Reçete İlaç Tarif Özelleştirme -----
    public async Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> GetClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeGetRequest request, CancellationToken cancellationToken = default)
    {
        // Get, save and delete all parse the same response type, so callers handle one result
        // shape for all three.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.IlacTarifOzellestirmeGet, request, cancellationToken);
        return await ReadApiResponseAsync<ClientIlacTarifOzellestirmeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> SaveClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeSaveRequest request, CancellationToken cancellationToken = default)
    {
        // Saving a customization posts the full request and returns the stored customization.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.IlacTarifOzellestirmeSave, request, cancellationToken);
        return await ReadApiResponseAsync<ClientIlacTarifOzellestirmeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> DeleteClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeDeleteRequest request, CancellationToken cancellationToken = default)
    {
        // Delete is sent as a POST with a request body, not as an HTTP DELETE.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.IlacTarifOzellestirmeDelete, request, cancellationToken);
        return await ReadApiResponseAsync<ClientIlacTarifOzellestirmeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacTarifOzellestirmeListeResponse>> GetClientIlacTarifOzellestirmeListeAsync(ClientIlacTarifOzellestirmeListeRequest request, CancellationToken cancellationToken = default)
    {
        // The list request is posted, so any filtering is carried in the JSON body.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.IlacTarifOzellestirmeListe, request, cancellationToken);
        return await ReadApiResponseAsync<ClientIlacTarifOzellestirmeListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacTarifOzellestirmeTopluSilResponse>> BulkDeleteClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeTopluSilRequest request, CancellationToken cancellationToken = default)
    {
        // Bulk delete sends every target in one request and gets back a single summary response.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.IlacTarifOzellestirmeTopluSil, request, cancellationToken);
        return await ReadApiResponseAsync<ClientIlacTarifOzellestirmeTopluSilResponse>(response, cancellationToken);
    }

    // ----- Client İlaç Geri Bildirim -----
    public async Task<ApiResponse<ClientIlacGeriBildirimResponse>> CreateClientIlacGeriBildirimAsync(ClientIlacGeriBildirimRequest request, CancellationToken cancellationToken = default)
    {
        // Feedback is created with a single JSON post, and the reply is read into its response
        // type.
        var response = await _httpClient.PostAsJsonAsync(BrivetixApiRoutes.BrivetixClient.IlacGeriBildirim, request, cancellationToken);
        return await ReadApiResponseAsync<ClientIlacGeriBildirimResponse>(response, cancellationToken);
    }
}
