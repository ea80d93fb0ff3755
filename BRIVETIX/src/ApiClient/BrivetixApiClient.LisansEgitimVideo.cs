/*
 * Exposes server endpoints as typed async methods on the partial client. Almost every method
 * passes a fixed route segment, sometimes with an id or escaped key appended, to
 * PostWithEnvelopeAsync. It sends either a request object or an empty anonymous object as the body
 * and returns an ApiResponse of the stated type. Two upload methods go through
 * PostMultipartWithEnvelopeAsync with a named form field and a fixed content type. One download
 * method skips the envelope helpers, calls _httpClient.GetAsync directly, and returns a raw stream
 * with a content type and file name read from the headers. The only shared state used here is
 * _httpClient, and the calls need no particular order.
 */
using System.Net.Http.Json;
using Microsoft.Extensions.Options;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient
{
    public partial class BrivetixApiClient : IBrivetixApiClient
    {
        /// <summary>
        /// The request object is the whole POST body, and the result comes back wrapped in
        /// ApiResponse like every other call through PostWithEnvelopeAsync.
        /// </summary>
        public Task<Shared.Models.ApiResponse<ClientIlacGeriBildirimDurumResponse>> GetClientIlacGeriBildirimDurumAsync(ClientIlacGeriBildirimDurumRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<ClientIlacGeriBildirimDurumResponse>("ClientIlacGeriBildirimDurum", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<ClientEmanetVerResponse>> CreateClientEmanetVerAsync(ClientEmanetVerRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<ClientEmanetVerResponse>("ClientEmanetVer", request, cancellationToken);
        }

        /// <summary>
        /// The key goes into the path, not the body, and the body is an empty object. A null key
        /// becomes an empty string, so the route ends at "ClientHesap/". Uri.EscapeDataString
        /// percent-encodes reserved characters, so a key such as "a/b" becomes "a%2Fb" and cannot
        /// add an extra path segment.
        /// </summary>
        public Task<Shared.Models.ApiResponse<ClientHesapResponse>> GetClientHesapAsync(string istemciAnahtar, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<ClientHesapResponse>(
                $"ClientHesap/{Uri.EscapeDataString(istemciAnahtar ?? string.Empty)}",
                new { },
                cancellationToken);
        }

        /// <summary>
        /// Only a bool comes back here, so a caller that needs the updated account must fetch it
        /// again with GetClientHesapAsync.
        /// </summary>
        public Task<Shared.Models.ApiResponse<bool>> UpdateClientHesapAsync(ClientHesapUpdateRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<bool>("ClientHesapGuncelle", request, cancellationToken);
        }

        /// <summary>
        /// The key is escaped the same way as in GetClientHesapAsync. The file goes in the form
        /// field "fotograf" and is always labelled image/jpeg, whatever bytes the stream actually
        /// holds.
        /// </summary>
        public Task<Shared.Models.ApiResponse<ClientProfilFotoUploadResponse>> UploadClientProfilFotoAsync(string istemciAnahtar, Stream jpegStream, string fileName, CancellationToken cancellationToken = default)
        {
            return PostMultipartWithEnvelopeAsync<ClientProfilFotoUploadResponse>(
                $"ClientProfilFotosuYukle/{Uri.EscapeDataString(istemciAnahtar ?? string.Empty)}",
                "fotograf",
                jpegStream,
                fileName,
                "image/jpeg",
                cancellationToken);
        }

        /// <summary>
        /// The body is empty, and the list comes back typed as IReadOnlyList of lookup items.
        /// </summary>
        public Task<Shared.Models.ApiResponse<IReadOnlyList<IlIlceLookupItemResponse>>> GetClientHesapIllerAsync(CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<IReadOnlyList<IlIlceLookupItemResponse>>("ClientHesapIller", new { }, cancellationToken);
        }

        /// <summary>
        /// The number is formatted straight into the path, so ilNo 34 gives
        /// "ClientHesapIlceler/34". The number is not checked before sending, so zero or negative
        /// values go out unchanged.
        /// </summary>
        public Task<Shared.Models.ApiResponse<IReadOnlyList<IlIlceLookupItemResponse>>> GetClientHesapIlcelerAsync(int ilNo, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<IReadOnlyList<IlIlceLookupItemResponse>>($"ClientHesapIlceler/{ilNo}", new { }, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<ClientLisansSiparisOlusturResponse>> CreateClientLisansSiparisAsync(ClientLisansSiparisOlusturRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<ClientLisansSiparisOlusturResponse>("ClientLisansSiparisOlustur", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<IReadOnlyList<ClientLisansYenilemePaketItemResponse>>> GetClientLisansYenilemePaketlerAsync(ClientLisansPaketlerRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<IReadOnlyList<ClientLisansYenilemePaketItemResponse>>("ClientLisansPaketler", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<LisansYenilemePaketListeResponse>> GetLisansYenilemePaketListeAsync(LisansYenilemePaketListeRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<LisansYenilemePaketListeResponse>("LisansYenilemePaketListe", request, cancellationToken);
        }

        /// <summary>
        /// The id travels in the route, and the body is an empty object because every call here is
        /// a POST.
        /// </summary>
        public Task<Shared.Models.ApiResponse<LisansYenilemePaketDetailResponse>> GetLisansYenilemePaketByIdAsync(int id, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<LisansYenilemePaketDetailResponse>($"LisansYenilemePaketDetay/{id}", new { }, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<LisansYenilemePaketDetailResponse>> CreateLisansYenilemePaketAsync(SaveLisansYenilemePaketRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<LisansYenilemePaketDetailResponse>("LisansYenilemePaketKaydet", request, cancellationToken);
        }

        /// <summary>
        /// The id picks the record through the route, while the request body carries the fields to
        /// save. Only a success flag is returned, unlike the create call, which returns the detail.
        /// </summary>
        public Task<Shared.Models.ApiResponse<bool>> UpdateLisansYenilemePaketAsync(int id, SaveLisansYenilemePaketRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<bool>($"LisansYenilemePaketGuncelle/{id}", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<EgitimVideoListeResponse>> GetEgitimVideoListeAsync(EgitimVideoListeRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<EgitimVideoListeResponse>("EgitimVideoListe", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<EgitimVideoDetailResponse>> GetEgitimVideoByIdAsync(int id, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<EgitimVideoDetailResponse>($"EgitimVideoDetay/{id}", new { }, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<EgitimVideoDetailResponse>> CreateEgitimVideoAsync(SaveEgitimVideoRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<EgitimVideoDetailResponse>("EgitimVideoKaydet", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<bool>> UpdateEgitimVideoAsync(int id, SaveEgitimVideoRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<bool>($"EgitimVideoGuncelle/{id}", request, cancellationToken);
        }

        /// <summary>
        /// Deletion is also a POST to its own route, with an empty body, and reports a bool.
        /// </summary>
        public Task<Shared.Models.ApiResponse<bool>> DeleteEgitimVideoAsync(int id, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<bool>($"EgitimVideoSil/{id}", new { }, cancellationToken);
        }

        /// <summary>
        /// This sets one video's position from the request body, whereas the two methods below move
        /// a video one step each with no body.
        /// </summary>
        public Task<Shared.Models.ApiResponse<bool>> UpdateEgitimVideoSiraAsync(int id, UpdateEgitimVideoSiraRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<bool>($"EgitimVideoSiraGuncelle/{id}", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<bool>> ReorderEgitimVideolariAsync(ReorderEgitimVideolariRequest request, CancellationToken cancellationToken = default)
        {
            // The route string must match the server literally. It differs from the single-step
            // routes only by its suffix, so renaming it breaks the call.
            return PostWithEnvelopeAsync<bool>("EgitimVideoSiraYukariAlYeniden", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<bool>> MoveEgitimVideoUpAsync(int id, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<bool>($"EgitimVideoSiraYukariAl/{id}", new { }, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<bool>> MoveEgitimVideoDownAsync(int id, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<bool>($"EgitimVideoSiraAsagiAl/{id}", new { }, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<LisansHavaleSiparisListeResponse>> GetLisansSiparisListeAsync(LisansHavaleSiparisListeRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<LisansHavaleSiparisListeResponse>("LisansSiparisListe", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<LisansHavaleSiparisDetailResponse>> GetLisansSiparisByIdAsync(int id, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<LisansHavaleSiparisDetailResponse>($"LisansSiparisDetay/{id}", new { }, cancellationToken);
        }

        /// <summary>
        /// The file goes in the form field "belge" and is always labelled application/octet-stream,
        /// whatever its real type. The server's updated order detail is returned in the envelope.
        /// </summary>
        public Task<Shared.Models.ApiResponse<LisansHavaleSiparisDetailResponse>> UploadLisansSiparisBelgeAsync(int id, Stream fileStream, string fileName, CancellationToken cancellationToken = default)
        {
            return PostMultipartWithEnvelopeAsync<LisansHavaleSiparisDetailResponse>(
                $"LisansSiparisBelgeYukle/{id}",
                "belge",
                fileStream,
                fileName,
                "application/octet-stream",
                cancellationToken);
        }

        /// <summary>
        /// Approval sends no body, only the id in the route. Rejection, below, also sends a request
        /// object.
        /// </summary>
        public Task<Shared.Models.ApiResponse<LisansHavaleSiparisDetailResponse>> OnaylaLisansSiparisAsync(int id, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<LisansHavaleSiparisDetailResponse>($"LisansSiparisOnayla/{id}", new { }, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<LisansHavaleSiparisDetailResponse>> ReddetLisansSiparisAsync(int id, ReddetLisansHavaleSiparisRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<LisansHavaleSiparisDetailResponse>($"LisansSiparisReddet/{id}", request, cancellationToken);
        }

        /// <summary>
        /// Unlike the other methods, this uses an HTTP GET and no envelope, so errors surface as
        /// exceptions rather than inside an ApiResponse.
        /// </summary>
        public async Task<(Stream Stream, string ContentType, string FileName)> DownloadLisansSiparisBelgeAsync(int id, CancellationToken cancellationToken = default)
        {
            var response = await _httpClient.GetAsync($"LisansSiparisBelgeIndir/{id}", cancellationToken);
            // On any non-success status, the body text is read and thrown inside ApiException with
            // the numeric status, for example 404. The message is the reason phrase, or a fixed
            // fallback when the server sent none.
            if (!response.IsSuccessStatusCode)
            {
                var status = (int)response.StatusCode;
                var text = await response.Content.ReadAsStringAsync(cancellationToken);
                throw new ApiException(status, text, null, response.ReasonPhrase ?? "BRIVETIX API isteği başarısız.");
            }

            // The content stream is handed to the caller as-is, so the caller reads it and
            // disposes of it.
            var stream = await response.Content.ReadAsStreamAsync(cancellationToken);
            // Only the media type is kept from the Content-Type header, so parameters such as
            // charset are dropped. When the header is missing, the type falls back to
            // application/octet-stream.
            var contentType = response.Content.Headers.ContentType?.MediaType ?? "application/octet-stream";
            // Content-Disposition file names may arrive quoted, so "\"dekont.pdf\"" becomes
            // dekont.pdf. The extended FileNameStar value is never consulted. With no usable name,
            // id 12 yields lisans_havale_12.bin.
            var fileName = response.Content.Headers.ContentDisposition?.FileName?.Trim('"') ?? $"lisans_havale_{id}.bin";
            return (stream, contentType, fileName);
        }

        public Task<Shared.Models.ApiResponse<RecetePanelOzetResponse>> GetRecetePanelOzetAsync(RecetePanelOzetRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<RecetePanelOzetResponse>("RecetePanelOzet", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<RecetePanelListeResponse>> GetRecetePanelListeAsync(RecetePanelListeRequest request, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<RecetePanelListeResponse>("RecetePanelListe", request, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<RecetePanelDetailResponse>> GetRecetePanelByIdAsync(int id, CancellationToken cancellationToken = default)
        {
            // The route uses the suffix "Detayla", unlike the "Detay" routes above, and must stay
            // as the server expects.
            return PostWithEnvelopeAsync<RecetePanelDetailResponse>($"RecetePanelDetayla/{id}", new { }, cancellationToken);
        }

        public Task<Shared.Models.ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelIllerAsync(CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<IReadOnlyList<RecetePanelFiltreItemResponse>>("RecetePanelIller", new { }, cancellationToken);
        }

        /// <summary>
        /// Passing null asks for the unfiltered list, while a value narrows it to one province.
        /// </summary>
        public Task<Shared.Models.ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelFirmalarAsync(int? ilNo, CancellationToken cancellationToken = default)
        {
            // A null ilNo drops the segment entirely, giving "RecetePanelFirmalar", while 7 gives
            // "RecetePanelFirmalar/7".
            var path = ilNo.HasValue ? $"RecetePanelFirmalar/{ilNo.Value}" : "RecetePanelFirmalar";
            return PostWithEnvelopeAsync<IReadOnlyList<RecetePanelFiltreItemResponse>>(path, new { }, cancellationToken);
        }

        /// <summary>
        /// firmaNo is required here, unlike the optional filter above, so every call sends a number
        /// in the route.
        /// </summary>
        public Task<Shared.Models.ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelSubelerAsync(int firmaNo, CancellationToken cancellationToken = default)
        {
            return PostWithEnvelopeAsync<IReadOnlyList<RecetePanelFiltreItemResponse>>($"RecetePanelSubeler/{firmaNo}", new { }, cancellationToken);
        }
    }
}
