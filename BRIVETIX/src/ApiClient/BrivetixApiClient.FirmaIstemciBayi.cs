/*
 * Wraps backend REST endpoints as async methods on the shared _httpClient: Vademecum account
 * management, firm data-sending settings, firm branches, clients, firm licenses, dealers, general
 * settings and Redis status. Each method sends one request and turns the reply into an
 * ApiResponse<T> for the caller. Two reply shapes are handled. List, detail and create calls read
 * a model carrying Basarili and Mesaj and wrap that whole model as Data. Update, delete, toggle
 * and bulk calls read an ApiResponse<T> envelope and copy its Data and Message across. Every
 * method catches any exception and returns it as an error result, so callers check Success instead
 * of handling throws; the methods share only the _httpClient and _jsonOptions fields, and no call
 * order is required.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    // Vademekum DB üzerinden türlerin hataların öncellik durumlarını getirir
    public async Task<ApiResponse<VademecumHesapYonetimiHataTipiGruplariResponse>> GetVademecumHataTipiGruplariAsync(CancellationToken cancellationToken = default)
    {
        // The HTTP status code is not checked before the body is read. A 4xx or 5xx reply whose
        // JSON carries Basarili=false still yields the server's Mesaj. A non-JSON error page makes
        // ReadFromJsonAsync throw, and the catch below turns that into an "API hatasi" result.
        try
        {
            // The path is relative, so it resolves against the BaseAddress set on _httpClient. A
            // leading slash would discard any path segment already in that base address.
            var response = await _httpClient.GetAsync(
                "api/v1/VademecumHesapYonetimi/hata-tipi-gruplari",
                cancellationToken);

            // Deserialized with _jsonOptions, so the names and casing expected for Basarili, Mesaj
            // and the payload properties come from that shared options object.
            var result = await response.Content.ReadFromJsonAsync<VademecumHesapYonetimiHataTipiGruplariResponse>(
                _jsonOptions, cancellationToken);

            // The result is null only when the body is the JSON literal null. An empty or
            // malformed body makes ReadFromJsonAsync throw instead, and that case reaches the
            // catch block.
            if (result == null)
                return ApiResponse<VademecumHesapYonetimiHataTipiGruplariResponse>.Error("Yanit okunamadi");
            // Success is decided by the server's Basarili flag, not the HTTP status. A 200 reply
            // with Basarili=false is still returned as a failure.
            if (result.Basarili)
            {
                // The whole response model becomes Data, so callers read the groups from Data
                // while Mesaj is also copied to Message. Timestamp is the client clock converted
                // to UTC at the moment the reply was parsed.
                return new ApiResponse<VademecumHesapYonetimiHataTipiGruplariResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                // Failure results leave Data and Timestamp at their defaults. A null Mesaj falls
                // back to the generic "Hata" text so Message is never null on this path.
                return new ApiResponse<VademecumHesapYonetimiHataTipiGruplariResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            // Network errors, timeouts, cancellation through cancellationToken and JSON parse
            // errors all end here, so the method never throws. Only ex.Message survives; the
            // exception type and stack trace are dropped.
            return ApiResponse<VademecumHesapYonetimiHataTipiGruplariResponse>.Error($"API hatasi: {ex.Message}");
        }
    }
    // Vademekum DB üzerinden kullanıcı üretip firma e-postasına şifre gönderir
    public async Task<ApiResponse<object>> VademecumOlusturHesapAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        // Unlike the GET methods around it, this call reads an ApiResponse<object> envelope
        // (Success, Message, Data) rather than a Basarili/Mesaj model. The server's reply must use
        // those envelope names for its message to come through.
        try
        {
            // POST with no content: firmaNo travels only in the route. For example, firmaNo 1205
            // targets api/v1/VademecumHesapYonetimi/1205/hesap-olustur.
            var response = await _httpClient.PostAsync(
                $"api/v1/VademecumHesapYonetimi/{firmaNo}/hesap-olustur",
                null,
                cancellationToken);

            // Data is typed as object, so System.Text.Json materializes any payload as a
            // JsonElement rather than a concrete model. Callers must inspect it themselves.
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<object>>(
                _jsonOptions, cancellationToken);

            // A JSON null body is handled by HTTP status here instead of always being an error,
            // because an account-creation call may return no envelope at all.
            if (result == null)
            {
                // A 2xx reply with a null body returns Ok with null Data and a fixed
                // acknowledgement message. A non-2xx reply with a null body returns the "Yanit
                // okunamadi" error. The null! only silences the nullable-reference warning for the
                // empty Data.
                return response.IsSuccessStatusCode
                    ? ApiResponse<object>.Ok(null!, "Hesap oluşturma isteği alındı.")
                    : ApiResponse<object>.Error("Yanit okunamadi");
            }
            // Branches on the envelope's own Success flag, so an error status carrying
            // Success=true in its body would still count as success.
            if (result.Success)
            {
                // A new instance is built instead of returning result itself. This replaces
                // whatever Timestamp the server sent with the client's UTC time.
                return new ApiResponse<object> { Success = true, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                // Any Data the server included alongside Success=false is discarded. Only the
                // message is kept, with "Hata" as the fallback.
                return new ApiResponse<object> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            // Same catch-all as the other methods: cancellation and transport failures become an
            // error result instead of an exception.
            return ApiResponse<object>.Error($"API hatasi: {ex.Message}");
        }
    }
    // Vademekum temp kullanıcı üzerinden firma bilgilerini getirir
    public async Task<ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>> GetVademecumFirmaBilgiAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        // Uses the same Basarili/Mesaj mapping as GetVademecumHataTipiGruplariAsync, with the firm
        // chosen by firmaNo in the route. For example, 1205 gives
        // api/v1/VademecumHesapYonetimi/1205/firma-bilgi.
        try
        {
            var response = await _httpClient.GetAsync(
                $"api/v1/VademecumHesapYonetimi/{firmaNo}/firma-bilgi",
                cancellationToken);

            // A GET on this path is read as the Basarili/Mesaj model. The PUT on the same path in
            // VademecumGuncelleFirmaBilgiAsync is read as an ApiResponse<bool> envelope instead.
            var result = await response.Content.ReadFromJsonAsync<VademecumHesapYonetimiFirmaBilgiResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>.Error("Yanit okunamadi");
            // Callers that show the firm's contact fields should read them from Data only after
            // checking Success. On failure, Data stays unset.
            if (result.Basarili)
            {
                return new ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            // The message is prefixed with "API hatasi:" so UI code can tell client-side failures
            // apart from server messages, which arrive without that prefix.
            return ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>.Error($"API hatasi: {ex.Message}");
        }
    }
    // Kullanıcının servis hata açıklamalarından role göre hata tablosu üretir
    public async Task<ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>> GetVademecumHataDetayAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        // The route differs from GetVademecumFirmaBilgiAsync only in its last segment, hata-detay.
        // Reading, success and failure mapping are identical to that method.
        try
        {
            var response = await _httpClient.GetAsync(
                $"api/v1/VademecumHesapYonetimi/{firmaNo}/hata-detay",
                cancellationToken);

            // The reply is deserialized into VademecumHesapYonetimiFirmaBilgiResponse with
            // _jsonOptions. Any JSON properties that model does not declare are ignored by the
            // serializer unless the options say otherwise.
            var result = await response.Content.ReadFromJsonAsync<VademecumHesapYonetimiFirmaBilgiResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>.Error("Yanit okunamadi");
            // As elsewhere in the Basarili-based methods, a successful result carries the full
            // model, and its Mesaj is mirrored into Message.
            if (result.Basarili)
            {
                return new ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>.Error($"API hatasi: {ex.Message}");
        }
    }
    // Vademekum temp kullanıcı üzerinden firma bilgilerini günceller
    public async Task<ApiResponse<bool>> VademecumGuncelleFirmaBilgiAsync(
        int firmaNo, string telefon, string cepTelefon, string ePosta, string vergiNumarasi,
        CancellationToken cancellationToken = default)
    {
        // Sends all four contact fields together in one PUT. Any of them passed as null is still
        // written to the body as a JSON null, not left out.
        try
        {
            // This anonymous object is sent by PutAsJsonAsync without _jsonOptions, so
            // System.Net.Http.Json's web defaults apply. The properties go out camelCased as
            // telefon, cepTelefon, ePosta and vergiNumarasi.
            var request = new
            {
                Telefon = telefon,
                CepTelefon = cepTelefon,
                EPosta = ePosta,
                VergiNumarasi = vergiNumarasi
            };

            // PUT to the same route that GetVademecumFirmaBilgiAsync reads, with firmaNo selecting
            // the firm.
            var response = await _httpClient.PutAsJsonAsync(
                $"api/v1/VademecumHesapYonetimi/{firmaNo}/firma-bilgi",
                request,
                cancellationToken);

            // The reply is read with _jsonOptions even though the body was written with the
            // library's web defaults. The two serializations can therefore differ in naming rules.
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            // A 2xx reply with a JSON null body counts as success with Data=true. The same body
            // with an error status yields "Yanit okunamadi".
            if (result == null)
            {
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            }
            if (result.Success)
            {
                // Success is copied from result and is always true on this branch. Data carries
                // the server's boolean, which can be false even when Success is true.
                return new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                // A server rejection, such as a refused value, arrives here with the server's
                // Message and no Data.
                return new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// Firma Veri Gönderim Filtreleme sayfası için firma listesi
    /// </summary>
    public async Task<ApiResponse<FirmaVeriGonderimListeResponse>> GetFirmaVeriGonderimListeAsync(
        int? ilNo,
        string? lisansDurum,
        CancellationToken cancellationToken = default)
    {
        // GetFirmaVeriGonderimListeAsync builds its query from optional filters, then maps the
        // Basarili/Mesaj model in the same way as the other list calls.
        try
        {
            // Only supplied filters become query parameters, so an omitted filter is absent from
            // the URL rather than sent with an empty value.
            var queryParams = new List<string>();
            // ilNo is an int and needs no escaping. Zero counts as a supplied value and is still
            // sent.
            if (ilNo.HasValue) queryParams.Add($"ilNo={ilNo.Value}");
            // A null, empty or whitespace-only lisansDurum counts as absent. Other values are
            // percent-encoded; for example, "Aktif Lisans" becomes Aktif%20Lisans.
            if (!string.IsNullOrWhiteSpace(lisansDurum)) queryParams.Add($"lisansDurum={Uri.EscapeDataString(lisansDurum)}");
            // With ilNo 34 and lisansDurum "Aktif", the URL is
            // api/v1/FirmaAyarlari/veri-gonderim-liste?ilNo=34&lisansDurum=Aktif. With neither,
            // the bare path is used and no trailing "?" is added.
            var url = "api/v1/FirmaAyarlari/veri-gonderim-liste" + (queryParams.Count > 0 ? "?" + string.Join("&", queryParams) : "");
            var response = await _httpClient.GetAsync(url, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<FirmaVeriGonderimListeResponse>(_jsonOptions, cancellationToken);
            // This group of FirmaAyarlari methods uses dotted Turkish letters in its messages
            // ("Yanıt okunamadı", "API hatası"), while the other methods use undotted forms. Code
            // that matches on message text must allow both.
            if (result == null) return ApiResponse<FirmaVeriGonderimListeResponse>.Error("Yanıt okunamadı");
            // Without braces, the success return belongs to this if. Otherwise execution falls
            // through to the failure return on the next statement.
            if (result.Basarili)
                return new ApiResponse<FirmaVeriGonderimListeResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            return new ApiResponse<FirmaVeriGonderimListeResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
        }
        catch (Exception ex) { return ApiResponse<FirmaVeriGonderimListeResponse>.Error($"API hatası: {ex.Message}"); }
    }

    /// <summary>
    /// Tek firma için VeriGonderebilir toggle
    /// </summary>
    public async Task<ApiResponse<bool>> FirmaToggleVeriGonderimAsync(
        int id,
        bool veriGonderebilir,
        CancellationToken cancellationToken = default)
    {
        // Toggles one firm's flag by its id with a PATCH that has no body. Both the id and the new
        // value ride in the URL.
        try
        {
            // bool.ToString() yields "True" or "False", and ToLower turns that into "true" or
            // "false". For example, id 12 with false gives
            // api/v1/FirmaAyarlari/12/veri-gonderim-toggle?veriGonderebilir=false.
            var response = await _httpClient.PatchAsync(
                $"api/v1/FirmaAyarlari/{id}/veri-gonderim-toggle?veriGonderebilir={veriGonderebilir.ToString().ToLower()}",
                null,
                cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(_jsonOptions, cancellationToken);
            // Unlike the update and delete methods further down, a JSON null body is an error here
            // whatever the HTTP status.
            if (result == null) return ApiResponse<bool>.Error("Yanıt okunamadı");
            // Data is the server's boolean from the envelope, not an echo of the veriGonderebilir
            // argument.
            return result.Success
                ? new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() }
                : new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
        }
        catch (Exception ex) { return ApiResponse<bool>.Error($"API hatası: {ex.Message}"); }
    }

    /// <summary>
    /// Tek firma için ReçeteBeklemeSüresi SN aralığını ayarlar
    /// Her iki değer verilirse aralık filtresi aktif olur
    /// Sadece biri verilirse bireysel "en fazla/sadece" filtresi kullanılır
    /// </summary>
    public async Task<ApiResponse<bool>> FirmaSetReceteBeklemeAraligiAsync(
        int id,
        int? minSn,
        int? maxSn,
        CancellationToken cancellationToken = default)
    {
        // Sends the range bounds as query parameters on a PATCH with no body. The client does not
        // check that minSn is at most maxSn or that the values are non-negative.
        try
        {
            // The query is built from whichever bounds are set, so the server can tell a missing
            // bound from one set to zero.
            var queryParts = new List<string>();
            if (minSn.HasValue) queryParts.Add($"minSn={minSn.Value}");
            if (maxSn.HasValue) queryParts.Add($"maxSn={maxSn.Value}");
            // With minSn 30 and maxSn 120, the query is ?minSn=30&maxSn=120. With only maxSn 90 it
            // is ?maxSn=90. With both null, the PATCH is sent with no query string at all.
            var queryStr = queryParts.Count > 0 ? "?" + string.Join("&", queryParts) : "";
            // id is the firm's key in the route, and queryStr is appended directly after the
            // recete-bekleme-araligi segment.
            var response = await _httpClient.PatchAsync(
                $"api/v1/FirmaAyarlari/{id}/recete-bekleme-araligi{queryStr}",
                null,
                cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(_jsonOptions, cancellationToken);
            // A null body is an error here, with the same dotted-letter message as the other
            // FirmaAyarlari calls.
            if (result == null) return ApiResponse<bool>.Error("Yanıt okunamadı");
            return result.Success
                ? new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() }
                : new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
        }
        catch (Exception ex) { return ApiResponse<bool>.Error($"API hatası: {ex.Message}"); }
    }

    /// <summary>
    /// Tek firma için ReçeteBeklemeSüresiTarihFiltresi ayarlar
    /// </summary>
    public async Task<ApiResponse<bool>> FirmaSetReceteTarihFiltresiAsync(
        int id,
        DateTime? tarih,
        CancellationToken cancellationToken = default)
    {
        // Sets or clears a single firm's date filter through the query string of a body-less
        // PATCH.
        try
        {
            // The :yyyy-MM-dd format keeps only the calendar date, dropping the time of day and
            // any time-zone information. When tarih is null, the interpolation produces an empty
            // string, so the URL ends in ?tarih= with no value.
            var response = await _httpClient.PatchAsync(
                $"api/v1/FirmaAyarlari/{id}/recete-tarih-filtresi?tarih={tarih:yyyy-MM-dd}",
                null,
                cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(_jsonOptions, cancellationToken);
            if (result == null) return ApiResponse<bool>.Error("Yanıt okunamadı");
            // The mapping is the same as for the other single-firm setters: a fresh envelope with
            // a client UTC Timestamp on success, and only the message on failure.
            return result.Success
                ? new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() }
                : new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
        }
        catch (Exception ex) { return ApiResponse<bool>.Error($"API hatası: {ex.Message}"); }
    }

    /// <summary>
    /// Toplu VeriGonderebilir ayarı — birden fazla firma için aynı anda uygular
    /// </summary>
    public async Task<ApiResponse<int>> FirmaTopluVeriGonderimAyarAsync(
        bool veriGonderebilir,
        IReadOnlyList<int> firmaNoListesi,
        CancellationToken cancellationToken = default)
    {
        // Applies one flag value to many firms in a single POST. The reply's Data is the int the
        // server returns in its envelope.
        try
        {
            // Serialized with PostAsJsonAsync's web defaults, this gives a body such as
            // {"veriGonderebilir":true,"firmaNos":[3,7,9]}. An empty list is sent as [], and
            // duplicate numbers are passed through unchanged.
            var body = new { veriGonderebilir, firmaNos = firmaNoListesi };
            // The route carries no firm id because the target firms are listed in the body.
            var response = await _httpClient.PostAsJsonAsync(
                "api/v1/FirmaAyarlari/veri-gonderim-toplu-ayar",
                body,
                cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<int>>(_jsonOptions, cancellationToken);
            // A JSON null body is an error regardless of status, matching the other FirmaAyarlari
            // methods.
            if (result == null) return ApiResponse<int>.Error("Yanıt okunamadı");
            return result.Success
                ? new ApiResponse<int> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() }
                : new ApiResponse<int> { Success = false, Message = result.Message ?? "Hata" };
        }
        catch (Exception ex) { return ApiResponse<int>.Error($"API hatası: {ex.Message}"); }
    }

    /// <summary>
    /// Tüm toplu gönderim ayarlarını tek request ile toplu uygular
    /// Null geçilen alanlar değiştirilmez
    /// </summary>
    public async Task<ApiResponse<int>> FirmaTopluGonderimAyarlariAsync(
        bool? veriGonderebilir,
        int? minSn,
        int? maxSn,
        DateTime? tarih,
        IReadOnlyList<int> firmaNoListesi,
        CancellationToken cancellationToken = default)
    {
        // Combines the flag, range and date settings of the single-firm setters into one POST for
        // a list of firms.
        try
        {
            // Every property is always present in the body, and a null argument is written as JSON
            // null rather than omitted. tarih is pre-formatted as a yyyy-MM-dd string, so no time
            // part is sent. For example, only minSn 30 for firm 5 gives
            // {"firmaNos":[5],"veriGonderebilir":null,"minSn":30,"maxSn":null,"tarih":null}.
            var body = new
            {
                firmaNos = firmaNoListesi,
                veriGonderebilir,
                minSn,
                maxSn,
                tarih = tarih?.ToString("yyyy-MM-dd")
            };
            // Uses PostAsJsonAsync without _jsonOptions, so the camelCase names written in the
            // anonymous object are what the server receives.
            var response = await _httpClient.PostAsJsonAsync(
                "api/v1/FirmaAyarlari/toplu-gonderim-ayarlari",
                body,
                cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<int>>(_jsonOptions, cancellationToken);
            if (result == null) return ApiResponse<int>.Error("Yanıt okunamadı");
            // On success, Data is the server's int from the envelope; on failure, only the message
            // is returned.
            return result.Success
                ? new ApiResponse<int> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() }
                : new ApiResponse<int> { Success = false, Message = result.Message ?? "Hata" };
        }
        catch (Exception ex) { return ApiResponse<int>.Error($"API hatası: {ex.Message}"); }
    }

    /// <summary>
    /// Firma şube listesi - V2 firmalar_sube tablosundan + il/ilçe adı ile
    /// </summary>
    /// <param name="request">Liste isteği</param>
    /// <returns>Şubeler + il listesi + durum sayıları</returns>
    public async Task<ApiResponse<FirmaSubeListeResponse>> GetFirmaSubeListeAsync(
        FirmaSubeListeRequest request,
        CancellationToken cancellationToken = default)
    {
        // Lists branches by sending the filter object as a POST body. The reply is a
        // Basarili/Mesaj model that is wrapped whole as Data.
        try
        {
            // Building the request by hand lets the body be serialized with _jsonOptions, the same
            // options used to read the reply. The PostAsJsonAsync calls in this class use the
            // library's web defaults instead.
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, "api/v1/FirmaSube/liste");
            // StringContent with UTF8 and "application/json" sends the header Content-Type:
            // application/json; charset=utf-8.
            httpRequest.Content = new StringContent(
                JsonSerializer.Serialize(request, _jsonOptions),
                System.Text.Encoding.UTF8,
                "application/json");

            // SendAsync is used because the request message is already complete. The cancellation
            // token is honoured up to the point the response headers arrive.
            var response = await _httpClient.SendAsync(httpRequest, cancellationToken);
            // The body is read separately and also observes cancellationToken. Cancelling during
            // either step ends in the catch block.
            var result = await response.Content.ReadFromJsonAsync<FirmaSubeListeResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<FirmaSubeListeResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                // On success, Data holds the whole list model, so the branches, province list and
                // status counts are all read from Data.
                return new ApiResponse<FirmaSubeListeResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<FirmaSubeListeResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<FirmaSubeListeResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Firma şube detay - PK ile tek kayıt
    public async Task<ApiResponse<FirmaSubeDetailResponse>> GetFirmaSubeByIdAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // id is the primary key placed in the route; for example, 42 gives api/v1/FirmaSube/42. A
        // missing record surfaces through Basarili/Mesaj if the server answers with that model, or
        // through the catch if the reply is not JSON.
        try
        {
            var response = await _httpClient.GetAsync($"api/v1/FirmaSube/{id}", cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<FirmaSubeDetailResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<FirmaSubeDetailResponse>.Error("Yanit okunamadi");
            // Detail reads use the same Basarili gate as the list reads, so Data is set only when
            // the server confirms it found the record.
            if (result.Basarili)
            {
                return new ApiResponse<FirmaSubeDetailResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<FirmaSubeDetailResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<FirmaSubeDetailResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Yeni firma şubesi oluştur
    public async Task<ApiResponse<FirmaSubeDetailResponse>> CreateFirmaSubeAsync(
        CreateFirmaSubeRequest request,
        CancellationToken cancellationToken = default)
    {
        // A create call returns the detail model rather than a bool, so on success Data holds the
        // server's copy of the new branch. The request is serialized with web defaults because
        // _jsonOptions is not passed.
        try
        {
            // POST to the collection route with no id, since the server assigns the key.
            var response = await _httpClient.PostAsJsonAsync("api/v1/FirmaSube", request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<FirmaSubeDetailResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<FirmaSubeDetailResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<FirmaSubeDetailResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<FirmaSubeDetailResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<FirmaSubeDetailResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Firma şubesi güncelle
    public async Task<ApiResponse<bool>> UpdateFirmaSubeAsync(
        int id,
        CreateFirmaSubeRequest request,
        CancellationToken cancellationToken = default)
    {
        // Update reuses CreateFirmaSubeRequest. The id in the route picks the record, and the
        // reply is read as an ApiResponse<bool> envelope rather than the detail model.
        try
        {
            // PUT sends the whole request object, serialized with web defaults.
            var response = await _httpClient.PutAsJsonAsync($"api/v1/FirmaSube/{id}", request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            // A 2xx reply with a JSON null body is treated as Ok(true). The same body with an
            // error status yields "Yanit okunamadi".
            if (result == null)
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            if (result.Success)
            {
                return new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Firma şubesi sil
    public async Task<ApiResponse<bool>> DeleteFirmaSubeAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // DELETE carries no body, and the id alone selects the branch. The reply is still parsed
        // as JSON, so success depends on the server returning an envelope or a JSON null.
        try
        {
            var response = await _httpClient.DeleteAsync($"api/v1/FirmaSube/{id}", cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            // This mirrors the update method: null body plus 2xx counts as Ok(true), and any other
            // status is an error.
            if (result == null)
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            if (result.Success)
            {
                return new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// İstemci listesi - V2 istemciler tablosundan, il/ilçe adı ile
    /// </summary>
    /// <param name="request">Liste isteği</param>
    /// <returns>İstemciler + il listesi + durum sayıları</returns>
    public async Task<ApiResponse<IstemciListeResponse>> GetIstemciListeAsync(
        IstemciListeRequest request,
        CancellationToken cancellationToken = default)
    {
        // Client listing uses the same hand-built POST as the branch list, so the filter is
        // serialized with _jsonOptions. It targets api/v1/Istemci/liste.
        try
        {
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, "api/v1/Istemci/liste");
            httpRequest.Content = new StringContent(
                JsonSerializer.Serialize(request, _jsonOptions),
                System.Text.Encoding.UTF8,
                "application/json");

            var response = await _httpClient.SendAsync(httpRequest, cancellationToken);
            // The reply model carries clients, a province list and status counts, and all of them
            // are reached through Data on success.
            var result = await response.Content.ReadFromJsonAsync<IstemciListeResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<IstemciListeResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<IstemciListeResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<IstemciListeResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<IstemciListeResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // İstemci detay - PK ile tek kayıt
    public async Task<ApiResponse<IstemciDetailResponse>> GetIstemciByIdAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // A single client is fetched by primary key; for example, id 7 gives api/v1/Istemci/7.
        try
        {
            var response = await _httpClient.GetAsync($"api/v1/Istemci/{id}", cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<IstemciDetailResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<IstemciDetailResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<IstemciDetailResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<IstemciDetailResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<IstemciDetailResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Yeni istemci oluştur
    public async Task<ApiResponse<IstemciDetailResponse>> CreateIstemciAsync(
        CreateIstemciRequest request,
        CancellationToken cancellationToken = default)
    {
        // On success, Data holds the created client's detail model as returned by the server.
        try
        {
            // The request is serialized by PostAsJsonAsync with web defaults, not with
            // _jsonOptions.
            var response = await _httpClient.PostAsJsonAsync("api/v1/Istemci", request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<IstemciDetailResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<IstemciDetailResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<IstemciDetailResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<IstemciDetailResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<IstemciDetailResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // İstemci güncelle
    public async Task<ApiResponse<bool>> UpdateIstemciAsync(
        int id,
        CreateIstemciRequest request,
        CancellationToken cancellationToken = default)
    {
        // Updates a client by sending a CreateIstemciRequest to api/v1/Istemci/{id}, with the id
        // in the route choosing the record.
        try
        {
            var response = await _httpClient.PutAsJsonAsync($"api/v1/Istemci/{id}", request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            // A JSON null body is accepted as Ok(true) only with a success status code.
            if (result == null)
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            if (result.Success)
            {
                return new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    // İstemci sil
    public async Task<ApiResponse<bool>> DeleteIstemciAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // Deletes by id with no body; the envelope, a JSON null, or an exception decides the
        // outcome.
        try
        {
            var response = await _httpClient.DeleteAsync($"api/v1/Istemci/{id}", cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            if (result.Success)
            {
                return new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// İstemci sanallaştırma ayarlarını getirir (Cache.IstemciAyar pattern)
    /// AyarTanimlari kategorisi "Sanallastirma" olanların default değerleri + IstemciAyar DB override'ları
    /// </summary>
    /// <param name="istemciNo">İstemci NO</param>
    /// <returns>Ayar listesi</returns>
    public async Task<ApiResponse<AyarListeResponse>> GetIstemciAyarAsync(
        int istemciNo,
        CancellationToken cancellationToken = default)
    {
        // Reads one client's settings list, keyed by istemciNo in the route. The PUT on the same
        // route in UpdateIstemciAyarAsync writes the list back.
        try
        {
            var response = await _httpClient.GetAsync(
                $"api/v1/Ayarlar/istemci/{istemciNo}",
                cancellationToken);
            // Deserialized as AyarListeResponse, a Basarili/Mesaj model, so the settings list is
            // read from Data on success.
            var result = await response.Content.ReadFromJsonAsync<AyarListeResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<AyarListeResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<AyarListeResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<AyarListeResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<AyarListeResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// İstemci sanallaştırma ayarlarını toplu kaydeder (AyarDeger upsert)
    /// </summary>
    /// <param name="istemciNo">İstemci NO</param>
    /// <param name="request">Güncellenecek ayarlar listesi</param>
    /// <returns>Başarı durumu</returns>
    public async Task<ApiResponse<bool>> UpdateIstemciAyarAsync(
        int istemciNo,
        SaveAyarDegerleriRequest request,
        CancellationToken cancellationToken = default)
    {
        // Sends the whole SaveAyarDegerleriRequest in one PUT. The reply is an ApiResponse<bool>
        // envelope, unlike the GET on the same path.
        try
        {
            // Serialized with web defaults, so property names in SaveAyarDegerleriRequest go out
            // camelCased unless the type's own attributes say otherwise.
            var response = await _httpClient.PutAsJsonAsync(
                $"api/v1/Ayarlar/istemci/{istemciNo}",
                request,
                cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            // A 2xx reply with a JSON null body means the save is reported as Ok(true) without any
            // server message.
            if (result == null)
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            if (result.Success)
            {
                return new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// Firma lisans listesi - V2 firmalar_lisans tablosundan
    /// </summary>
    /// <param name="request">Liste isteği</param>
    /// <returns>Lisans listesi + firma listesi + durum sayıları</returns>
    public async Task<ApiResponse<FirmaLisansListeResponse>> GetFirmaLisansListeAsync(
        FirmaLisansListeRequest request,
        CancellationToken cancellationToken = default)
    {
        // License listing uses the hand-built POST pattern with _jsonOptions. Its reply model also
        // carries a firm list next to the licenses.
        try
        {
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, "api/v1/FirmaLisans/liste");
            httpRequest.Content = new StringContent(
                JsonSerializer.Serialize(request, _jsonOptions),
                System.Text.Encoding.UTF8,
                "application/json");

            // The request is sent to api/v1/FirmaLisans/liste, and the HTTP status is ignored in
            // favour of Basarili.
            var response = await _httpClient.SendAsync(httpRequest, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<FirmaLisansListeResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<FirmaLisansListeResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<FirmaLisansListeResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<FirmaLisansListeResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<FirmaLisansListeResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Firma lisans detay - PK ile tek kayıt
    public async Task<ApiResponse<FirmaLisansDetailResponse>> GetFirmaLisansByIdAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // A single license is fetched by its primary key; for example, id 15 gives
        // api/v1/FirmaLisans/15.
        try
        {
            var response = await _httpClient.GetAsync($"api/v1/FirmaLisans/{id}", cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<FirmaLisansDetailResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<FirmaLisansDetailResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<FirmaLisansDetailResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<FirmaLisansDetailResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<FirmaLisansDetailResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Yeni firma lisansı oluştur
    public async Task<ApiResponse<FirmaLisansDetailResponse>> CreateFirmaLisansAsync(
        CreateFirmaLisansRequest request,
        CancellationToken cancellationToken = default)
    {
        // Creating a license returns its detail model, so on success the caller gets the stored
        // record from Data.
        try
        {
            var response = await _httpClient.PostAsJsonAsync("api/v1/FirmaLisans", request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<FirmaLisansDetailResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<FirmaLisansDetailResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<FirmaLisansDetailResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<FirmaLisansDetailResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<FirmaLisansDetailResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Firma lisansı güncelle
    public async Task<ApiResponse<bool>> UpdateFirmaLisansAsync(
        int id,
        CreateFirmaLisansRequest request,
        CancellationToken cancellationToken = default)
    {
        // Updates a license using the same request type as create, posted to
        // api/v1/FirmaLisans/{id} with PUT.
        try
        {
            var response = await _httpClient.PutAsJsonAsync($"api/v1/FirmaLisans/{id}", request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            // As with the other updates, a null body counts as success only when the status code
            // is 2xx.
            if (result == null)
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            if (result.Success)
            {
                return new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Firma lisansı sil
    public async Task<ApiResponse<bool>> DeleteFirmaLisansAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // Deletes a license by id; the same null-body rule as the update decides the result when
        // no envelope is returned.
        try
        {
            var response = await _httpClient.DeleteAsync($"api/v1/FirmaLisans/{id}", cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            if (result.Success)
            {
                return new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// Bayi listesi - V2 bayiler tablosundan + il adı ile
    /// </summary>
    /// <param name="request">Liste isteği</param>
    /// <returns>Bayiler + il listesi + durum sayıları</returns>
    public async Task<ApiResponse<BayiListeResponse>> GetBayiListeAsync(
        BayiListeRequest request,
        CancellationToken cancellationToken = default)
    {
        // Dealer listing sends the filter as a POST body serialized with _jsonOptions to
        // api/v1/Bayi/liste.
        try
        {
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, "api/v1/Bayi/liste");
            httpRequest.Content = new StringContent(
                JsonSerializer.Serialize(request, _jsonOptions),
                System.Text.Encoding.UTF8,
                "application/json");

            var response = await _httpClient.SendAsync(httpRequest, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<BayiListeResponse>(
                _jsonOptions, cancellationToken);

            // A JSON null reply is always an error for list calls, whatever the status code.
            if (result == null)
                return ApiResponse<BayiListeResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<BayiListeResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<BayiListeResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<BayiListeResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Bayi detay - PK ile tek kayıt
    public async Task<ApiResponse<BayiDetailResponse>> GetBayiByIdAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // A single dealer is fetched by primary key; for example, id 3 gives api/v1/Bayi/3.
        try
        {
            var response = await _httpClient.GetAsync($"api/v1/Bayi/{id}", cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<BayiDetailResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<BayiDetailResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<BayiDetailResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<BayiDetailResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<BayiDetailResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Yeni bayi oluştur
    public async Task<ApiResponse<BayiDetailResponse>> CreateBayiAsync(
        CreateBayiRequest request,
        CancellationToken cancellationToken = default)
    {
        // A dealer create returns BayiDetailResponse, so on success Data holds the dealer as
        // stored by the server.
        try
        {
            var response = await _httpClient.PostAsJsonAsync("api/v1/Bayi", request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<BayiDetailResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<BayiDetailResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<BayiDetailResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<BayiDetailResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<BayiDetailResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Bayi güncelle
    public async Task<ApiResponse<bool>> UpdateBayiAsync(
        int id,
        CreateBayiRequest request,
        CancellationToken cancellationToken = default)
    {
        // Updates a dealer with a PUT of a CreateBayiRequest, the same request type the create
        // call uses.
        try
        {
            var response = await _httpClient.PutAsJsonAsync($"api/v1/Bayi/{id}", request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            // A 2xx reply with a null body maps to Ok(true); otherwise it maps to "Yanit
            // okunamadi".
            if (result == null)
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            if (result.Success)
            {
                return new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    // Bayi sil
    public async Task<ApiResponse<bool>> DeleteBayiAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // Deletes a dealer by id with no body and the same envelope handling as the other deletes.
        try
        {
            var response = await _httpClient.DeleteAsync($"api/v1/Bayi/{id}", cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            if (result.Success)
            {
                return new ApiResponse<bool> { Success = result.Success, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// Genel ayar listesi (tüm kategoriler)
    /// </summary>
    public async Task<ApiResponse<GenelAyarListeResponse>> GetGenelAyarListeAsync(
        CancellationToken cancellationToken = default)
    {
        // Takes no filter: the settings of all categories are fetched in one GET and wrapped as
        // Data on success.
        try
        {
            // General settings share the api/v1/Ayarlar prefix with the per-client settings and
            // the Redis routes below.
            var response = await _httpClient.GetAsync("api/v1/Ayarlar/genel/liste", cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<GenelAyarListeResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<GenelAyarListeResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<GenelAyarListeResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<GenelAyarListeResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<GenelAyarListeResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// Ayar tanımı güncelle
    /// </summary>
    public async Task<ApiResponse<bool>> UpdateGenelAyarAsync(
        int id,
        GenelAyarGuncelleRequest request,
        CancellationToken cancellationToken = default)
    {
        // Updates one setting definition selected by id in the route, sending a
        // GenelAyarGuncelleRequest serialized with web defaults.
        try
        {
            var response = await _httpClient.PutAsJsonAsync($"api/v1/Ayarlar/{id}", request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>(
                _jsonOptions, cancellationToken);

            // A JSON null body is Ok(true) on a 2xx status and an error otherwise, as in the CRUD
            // updates.
            if (result == null)
                return response.IsSuccessStatusCode
                    ? ApiResponse<bool>.Ok(true)
                    : ApiResponse<bool>.Error("Yanit okunamadi");
            // Success is set to the literal true, which equals result.Success on this branch, and
            // Data is the server's boolean.
            return result.Success
                ? new ApiResponse<bool> { Success = true, Data = result.Data, Message = result.Message, Timestamp = DateTime.Now.ToUniversalTime() }
                : new ApiResponse<bool> { Success = false, Message = result.Message ?? "Hata" };
        }
        catch (Exception ex)
        {
            return ApiResponse<bool>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// Redis durumu
    /// </summary>
    public async Task<ApiResponse<RedisDurumResponse>> GetRedisDurumAsync(
        CancellationToken cancellationToken = default)
    {
        // Reads the Redis status model with a plain GET. The model is wrapped whole as Data when
        // Basarili is true.
        try
        {
            var response = await _httpClient.GetAsync("api/v1/Ayarlar/redis-durum", cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<RedisDurumResponse>(
                _jsonOptions, cancellationToken);

            // A null reply is an error, so a status screen gets "Yanit okunamadi" rather than an
            // empty model.
            if (result == null)
                return ApiResponse<RedisDurumResponse>.Error("Yanit okunamadi");
            if (result.Basarili)
            {
                return new ApiResponse<RedisDurumResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() };
            }
            else
            {
                return new ApiResponse<RedisDurumResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
            }
        }
        catch (Exception ex)
        {
            return ApiResponse<RedisDurumResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// Redis bağlantı testi
    /// </summary>
    public async Task<ApiResponse<RedisBaglantiTestResponse>> RedisBaglantiTestAsync(
        CancellationToken cancellationToken = default)
    {
        // Runs the connection test as a POST with no content. The outcome reported by the server
        // comes back in RedisBaglantiTestResponse.
        try
        {
            // The request is a bare HttpRequestMessage with no Content, since there is nothing to
            // serialize.
            var request = new HttpRequestMessage(HttpMethod.Post, "api/v1/Ayarlar/redis-test");
            var response = await _httpClient.SendAsync(request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<RedisBaglantiTestResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<RedisBaglantiTestResponse>.Error("Yanit okunamadi");
            // When the server reports Basarili=false, the result carries only Mesaj. Any detail
            // fields in the response model, such as timing or error data, are not passed to the
            // caller.
            return result.Basarili
                ? new ApiResponse<RedisBaglantiTestResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() }
                : new ApiResponse<RedisBaglantiTestResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
        }
        catch (Exception ex)
        {
            return ApiResponse<RedisBaglantiTestResponse>.Error($"API hatasi: {ex.Message}");
        }
    }

    /// <summary>
    /// Redis'e yeniden bağlan
    /// </summary>
    public async Task<ApiResponse<RedisBaglantiTestResponse>> RedisYenidenBaglanAsync(
        CancellationToken cancellationToken = default)
    {
        // Uses the same POST-without-body shape as RedisBaglantiTestAsync and the same
        // RedisBaglantiTestResponse model; only the route differs.
        try
        {
            var request = new HttpRequestMessage(HttpMethod.Post, "api/v1/Ayarlar/redis-yeniden-baglan");
            var response = await _httpClient.SendAsync(request, cancellationToken);
            var result = await response.Content.ReadFromJsonAsync<RedisBaglantiTestResponse>(
                _jsonOptions, cancellationToken);

            if (result == null)
                return ApiResponse<RedisBaglantiTestResponse>.Error("Yanit okunamadi");
            // A failed reconnect is returned as Success=false with the server's message and no
            // Data, so callers cannot read the model's fields on that path.
            return result.Basarili
                ? new ApiResponse<RedisBaglantiTestResponse> { Success = true, Data = result, Message = result.Mesaj, Timestamp = DateTime.Now.ToUniversalTime() }
                : new ApiResponse<RedisBaglantiTestResponse> { Success = false, Message = result.Mesaj ?? "Hata" };
        }
        catch (Exception ex)
        {
            return ApiResponse<RedisBaglantiTestResponse>.Error($"API hatasi: {ex.Message}");
        }
    }
}
