using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

/// <summary>
/// API Client for ERP API communication
/// </summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Sends a POST request to synchronize the test source from the legacy system.
    /// </summary>
    public async Task<ApiResponse<LegacySyncTestSourceResponse>> SyncTestSourceLegacyAsync(CancellationToken cancellationToken = default)
    {
        // Sends a zero-length body that still carries a JSON content type, unlike the calls below
        // that pass null and send no body.
        HttpResponseMessage response = await SendAsync(HttpMethod.Post, "/api/clients/menuler/sinav/sync-test-source",
            cancellationToken, new StringContent(string.Empty, Encoding.UTF8, "application/json"));
        return await ReadApiResponseAsync<LegacySyncTestSourceResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Sends a login request to the API with optional long-lived session flag.
    /// </summary>
    /// <param name="username">Username</param>
    /// <param name="password">Password</param>
    /// <param name="rememberMe">When true, backend extends session lifetime</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Login response with tokens and permissions</returns>
    public async Task<ApiResponse<LoginResponse>> LoginAsync(string username, string password, bool rememberMe,
        CancellationToken cancellationToken = default)
    {
        LoginRequest model = new LoginRequest { Username = username, Password = password, RememberMe = rememberMe };
        StringContent content =
            new StringContent(JsonSerializer.Serialize(model, JsonOptions), Encoding.UTF8, "application/json");
        HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Post, "/api/auth/login");
        requestMessage.Content = content;
        // Disposing the request message also disposes its content.
        using (requestMessage)
        {
            HttpResponseMessage response = await _httpClient.SendAsync(requestMessage, cancellationToken);
            return await ReadApiResponseAsync<LoginResponse>(response, cancellationToken);
        }
    }

    /// <summary>
    /// Belirtilen bilgilendirme kaydını okundu olarak işaretler.
    /// </summary>
    /// <param name="bilgilendirmeNo">Bilgilendirme kimliği; POST …/ozluk/bilgilendirmeler/{bilgilendirmeNo}/okundu</param>
    /// <param name="request">okunduMu = true: işaretleme; false: geri alma (bilgilendirme okunmadı)</param>
    /// <param name="cancellationToken">Cancellation token</param>
    public async Task<ApiResponse<bool>> SetClientBilgilendirmeOkunduAsync(
        int bilgilendirmeNo,
        ClientBilgilendirmeOkunduRequest request,
        CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default instance so a JSON object is always sent.
        request ??= new ClientBilgilendirmeOkunduRequest();
        // Serialized without JsonOptions, so the body uses default serializer settings with
        // property names as declared, unlike the login body.
        StringContent content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        return await ReadApiResponseAsync<bool>(await SendRawAsync(HttpMethod.Post,
            $"/api/clients/ozluk/bilgilendirmeler/{bilgilendirmeNo}/okundu", cancellationToken,
            content), cancellationToken);
    }

    /// <summary>
    /// Belirtilen bilgilendirme kaydını okundu olarak işaretler.
    /// </summary>
    /// <param name="id">Bilgilendirme kimliği</param>
    /// <param name="cancellationToken">Cancellation token</param>
    public async Task<ApiResponse<bool>> SetBilgilendirmeOkunduAsync(int id,
        CancellationToken cancellationToken = default)
    {
        // No body is sent; the id in the path is the only input.
        return await ReadApiResponseAsync<bool>(
            await SendAsync(HttpMethod.Post, $"/api/bilgilendirme/{id}/okundu", cancellationToken, null), cancellationToken);
    }

    /// <summary>
    /// Belirtilen bilgilendirme kaydının okundu durumunu geri alır.
    /// </summary>
    /// <param name="id">Bilgilendirme kimliği</param>
    /// <param name="cancellationToken">Cancellation token</param>
    public async Task<ApiResponse<bool>> CancelBilgilendirmeOkunduAsync(int id,
        CancellationToken cancellationToken = default)
    {
        return await ReadApiResponseAsync<bool>(
            await SendAsync(HttpMethod.Post, $"/api/bilgilendirme/{id}/okundu/geri-al", cancellationToken, null),
            cancellationToken);
    }

    /// <summary>
    /// Seçili Lisans havale siparişi detayını döndürür (find).
    /// </summary>
    public async Task<ApiResponse<LisansHavaleSiparisDetailResponse>> GetLisansHavaleSiparisOfisDetailAsync(int id, CancellationToken cancellationToken = default)
    {
        HttpResponseMessage response = await SendAsync(HttpMethod.Post,
            $"/api/lisanshavalesiparisler/ofis/{id}/ofisdetay/find", cancellationToken, null);
        return await ReadApiResponseAsync<LisansHavaleSiparisDetailResponse>(response, cancellationToken);
    }

    /// <summary>
    /// API sunucusunun erişilebilir olup olmadığını kontrol eder.
    /// </summary>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Sunucuya erişim sağlanabilirse true, aksi halde false</returns>
    public async Task<bool> CheckServerConnectionAsync(CancellationToken cancellationToken = default)
    {
        using CancellationTokenSource cts =
            CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        // Caps the probe at 5 seconds while the linked source still honours the caller's token.
        cts.CancelAfter(TimeSpan.FromSeconds(5));
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, "/api/office-application/status");
            // Any response counts as reachable, whatever its status code; only a transport failure
            // or the 5-second limit gives false. Completing on headers avoids waiting for a body.
            using HttpResponseMessage response = await _httpClient.SendAsync(request,
                HttpCompletionOption.ResponseHeadersRead, cts.Token);
            return true;
        }
        catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
        {
            // Reached when the 5-second limit fires and the caller's token has not been cancelled.
            return false;
        }
        catch (HttpRequestException)
        {
            return false;
        }
        catch (TaskCanceledException)
        {
            return false;
        }
    }

    /// <summary>
    /// HTTP yanıtını okuyarak ApiResponse nesnesine dönüştürür. Hatalı HTTP durumlarında hata mesajı oluşturur.
    /// </summary>
    /// <typeparam name="T">Beklenen veri tipi</typeparam>
    /// <param name="response">HTTP yanıt nesnesi</param>
    /// <param name="cancellationToken">İptal token'ı</param>
    /// <returns>Yapılandırılmış API yanıtı</returns>
    /// <exception cref="ApiException">HTTP isteği başarısız olursa fırlatılır</exception>
    private static async Task<ApiResponse<T>> ReadApiResponseAsync<T>(HttpResponseMessage response,
        CancellationToken cancellationToken)
    {
        if (response == null) throw new ArgumentNullException(nameof(response));
        bool isSuccess = response.IsSuccessStatusCode;
        // The body is read before the status is checked so that error replies still end up in the
        // thrown ApiException.
        string content = await response.Content.ReadAsStringAsync(cancellationToken);
        // A body that is not JSON, such as plain text, becomes a failed result with the raw text
        // in Message, ErrorMessage and OperationResult.Message.
        ApiResponse<T> apiResponse = IsValidJson(content)
            ? JsonSerializer.Deserialize<ApiResponse<T>>(content, JsonOptions)
            : new ApiResponse<T>
            {
                Success = false,
                Message = content,
                OperationResult = new OperationResult<T>()
                {
                    Success = false,
                    ErrorMessage = content,
                    Message = content
                }
            };
        // A success status returns the result unchanged, so a non-JSON body comes back with
        // Success false instead of throwing.
        if (isSuccess) return apiResponse;

        // Status codes outside the switch, such as 429 or 505, keep this generic text.
        string message = "Bilinmeyen HTTP hata";
        switch ((int)response.StatusCode)
        {
            case 400:
                message = "Geçersiz istek";
                break;
            case 401:
                message = "Yetkilendirme hatası";
                break;
            case 403:
                message = "Erişim izni yok";
                break;
            case 404:
                message = "Kaynak bulunamadı";
                break;
            case 409:
                message = "Çakışma";
                break;
            case 500:
            case 501:
            case 502:
            case 503:
            case 504:
                message = "Sunucu hatası";
                break;
        }

        // The status code and the parsed or wrapped reply travel with the exception, and the
        // message also embeds that reply serialized as JSON.
        throw new ApiException(
            $"{message} (apiResponse: {JsonSerializer.Serialize(apiResponse)})",
            (int)response.StatusCode, apiResponse);
    }
}
