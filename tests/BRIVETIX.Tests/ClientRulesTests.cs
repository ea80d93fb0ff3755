/*
 * Checks how BrivetixApiClient reads HTTP replies, using an in-process handler that answers every
 * request with a status and body the test picks and records each request's method and path. Client
 * builds a fresh client and handler pair with a fixed base URL, so each test can check both the
 * mapped ApiResponse and the exact requests sent. The cases cover envelope-shaped and flat JSON
 * bodies, a non-JSON body under status 200, error statuses surfacing as ApiException, and a send
 * failure that one method turns into a failed result while another lets it escape.
 */
using System.Net;
using System.Text;
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models.Requests;
using Microsoft.Extensions.Options;

namespace BRIVETIX.Tests;

/// <summary>The client's own reading rules, with a handler that answers as each test says.</summary>
public class ClientRulesTests
{
    /// <summary>
    /// Never touches the network: the delegate builds the reply from the request, and it can throw
    /// instead to simulate a failed send.
    /// </summary>
    private sealed class Answer(Func<HttpRequestMessage, HttpResponseMessage> answer) : HttpMessageHandler
    {
        /// <summary>
        /// Filled in call order as "METHOD path?query", so tests can assert which verb and route
        /// the client chose.
        /// </summary>
        public readonly List<string> Paths = [];

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Paths.Add($"{request.Method} {request.RequestUri!.PathAndQuery}");
            // An exception thrown by the delegate leaves SendAsync directly and reaches the
            // client's caller; FailedSend relies on this.
            return Task.FromResult(answer(request));
        }
    }

    /// <summary>
    /// Each call makes a new handler, so the paths recorded for one client are never mixed with
    /// another's.
    /// </summary>
    private static (BrivetixApiClient Client, Answer Handler) Client(HttpStatusCode status, string body)
    {
        // Every request gets the same status and body whatever its path, sent as UTF-8
        // application/json.
        var handler = new Answer(_ => new HttpResponseMessage(status) { Content = new StringContent(body, Encoding.UTF8, "application/json") });
        return (new BrivetixApiClient(new HttpClient(handler), Options.Create(new BrivetixApiClientOptions { BaseUrl = "http://brivetix.test" })), handler);
    }

    [Fact]
    public async Task EnvelopeAndFlatForms_AreMappedIntoApiResponse_AtTheirPaths()
    {
        var (client, handler) = Client(HttpStatusCode.OK, """{"success":true,"message":"tamam","data":{"id":5,"firmaAdi":"Deniz Eczanesi"}}""");
        var envelope = await client.GetFirmaByIdAsync(5);
        Assert.True(envelope.Success);
        Assert.Equal(("tamam", "Deniz Eczanesi"), (envelope.Message, envelope.Data!.FirmaAdi));

        (client, var flatHandler) = Client(HttpStatusCode.OK, """{"basarili":true,"mesaj":"bulundu","id":7,"subeAdi":"Merkez"}""");
        // Flat form: basarili and mesaj sit beside the entity's own fields, and the client still
        // fills Success, Message and Data from that one object.
        var flat = await client.GetFirmaSubeByIdAsync(7);
        Assert.True(flat.Success);
        Assert.Equal(("bulundu", "Merkez"), (flat.Message, flat.Data!.SubeAdi));

        (client, _) = Client(HttpStatusCode.OK, """{"basarili":false}""");
        // With basarili false and no mesaj, Message falls back to "Hata" and Data stays null.
        var failed = await client.GetFirmaSubeByIdAsync(7);
        Assert.False(failed.Success);
        Assert.Equal("Hata", failed.Message);
        Assert.Null(failed.Data);

        // GetFirmaByIdAsync posts to /api/firma/detay and does not put the id in the path, while
        // the flat-form call uses GET with the id in the path; each handler saw exactly one
        // request.
        Assert.Equal(["POST /api/firma/detay"], handler.Paths);
        Assert.Equal(["GET /api/v1/FirmaSube/7"], flatHandler.Paths);
    }

    [Theory]
    [InlineData("<html>hata</html>")]
    public async Task NonJsonBody_UnderSuccessStatus_IsAFailedResult(string body)
    {
        // A 200 reply that cannot be read as JSON is returned as a failed result, not thrown, with
        // the raw body as both Message and OperationResult.ErrorMessage.
        var result = await Client(HttpStatusCode.OK, body).Client.GetFirmaByIdAsync(1);
        Assert.False(result.Success);
        Assert.Equal(body, result.Message);
        Assert.Equal(body, result.OperationResult!.ErrorMessage);
    }

    [Theory]
    [InlineData(HttpStatusCode.NotFound, "Kaynak bulunamadı")]
    [InlineData(HttpStatusCode.BadGateway, "Sunucu hatası")]
    [InlineData(HttpStatusCode.TooManyRequests, "Bilinmeyen HTTP hata")]
    public async Task ErrorStatus_ThrowsApiException_WithStatusAndReply(HttpStatusCode status, string text)
    {
        // The body itself reports failure with message "yok", yet a non-success status makes the
        // client throw; the message starts with a status text (404, 502, and the fallback text for
        // 429) and includes the reply.
        var (client, _) = Client(status, """{"success":false,"message":"yok"}""");
        var error = await Assert.ThrowsAsync<ApiException>(() => client.GetFirmaByIdAsync(1));
        Assert.Equal((int)status, error.StatusCode);
        Assert.StartsWith(text, error.Message);
        Assert.Contains("yok", error.Message);
    }

    [Fact]
    public async Task FailedSend_IsCaughtWhereTheMethodCatchesIt()
    {
        var handler = new Answer(_ => throw new HttpRequestException("bağlantı kurulamadı"));
        var client = new BrivetixApiClient(new HttpClient(handler), Options.Create(new BrivetixApiClientOptions { BaseUrl = "http://brivetix.test" }));

        // GetFirmaSubeListeAsync catches the send failure and returns Success false with "API
        // hatasi: " before the exception text; GetFirmaByIdAsync does not catch, so the same
        // failure escapes.
        var result = await client.GetFirmaSubeListeAsync(new FirmaSubeListeRequest());
        Assert.False(result.Success);
        Assert.Equal("API hatasi: bağlantı kurulamadı", result.Message);
        await Assert.ThrowsAsync<HttpRequestException>(() => client.GetFirmaByIdAsync(1));
    }
}
