/*
 * Checks request-body encryption end to end: EncryptingStandInFixture gives the hosted service a
 * key through the request-encryption configuration section, and clients built with the same key,
 * through BrivetixApiClientFactory or by hand around RequestEncryptionHandler, must get the same
 * answers as without encryption. The by-hand client puts a recording handler inside
 * RequestEncryptionHandler, so the test sees the exact bytes and headers sent. A client with a
 * different key gets a 400 error on each call while the service keeps answering.
 */
using System.Text;
using App.Requests;
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Security;
using Microsoft.Extensions.Options;

namespace BRIVETIX.Tests;

/// <summary>The stand-in holding the request encryption key.</summary>
public sealed class EncryptingStandInFixture : StandInFixture
{
    /// <summary>
    /// The client and the service side must use this same string; nothing here derives it.
    /// </summary>
    public const string Key = "ortak-anahtar-2026";
    protected override string[] Settings => [$"--{BrivetixRequestEncryptionConstants.ConfigurationSection}:Key={Key}"];
}

/// <summary>Request bodies encrypted by the client and decrypted by the stand-in.</summary>
public class EncryptionTests(EncryptingStandInFixture api) : IClassFixture<EncryptingStandInFixture>
{
    /// <summary>Keeps what went over the wire.</summary>
    private sealed class Wire : DelegatingHandler
    {
        /// <summary>
        /// Each request with its body as sent, read after RequestEncryptionHandler has already
        /// transformed it.
        /// </summary>
        public readonly List<(HttpRequestMessage Request, byte[] Body)> Sent = [];

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The body is read before the request is passed on; a request with no content is
            // stored with an empty array.
            Sent.Add((request, request.Content == null ? [] : await request.Content.ReadAsByteArrayAsync(cancellationToken)));
            return await base.SendAsync(request, cancellationToken);
        }
    }

    [Fact]
    public async Task EncryptedBodiesGiveTheSameAnswers()
    {
        // The third argument is the encryption key; the second is left null.
        var client = BrivetixApiClientFactory.Create(api.BaseUrl, null, EncryptingStandInFixture.Key);
        var id = (await client.CreateFirmaAsync(new CreateFirmaRequest { FirmaAdi = "Şifreli Eczanesi" })).Data!.Id;
        Assert.Equal("Şifreli Eczanesi", (await client.GetFirmaByIdAsync(id)).Data!.FirmaAdi);

        var wire = new Wire { InnerHandler = new HttpClientHandler() };
        // Chain order: RequestEncryptionHandler, then Wire, then HttpClientHandler, so Wire
        // records the encrypted form rather than the plain JSON.
        var recorded = new BrivetixApiClient(new HttpClient(new RequestEncryptionHandler(EncryptingStandInFixture.Key) { InnerHandler = wire }),
            Options.Create(new BrivetixApiClientOptions { BaseUrl = api.BaseUrl }));
        Assert.Equal("Şifreli Eczanesi", (await recorded.GetFirmaByIdAsync(id)).Data!.FirmaAdi);
        // GetFirmaByIdAsync sends exactly one request, and it has a body to inspect.
        var (request, body) = Assert.Single(wire.Sent);
        Assert.Equal(BrivetixRequestEncryptionConstants.EncryptedContentType, request.Content!.Headers.ContentType!.MediaType);
        Assert.Equal(BrivetixRequestEncryptionConstants.HeaderEnabledValue, request.Headers.GetValues(BrivetixRequestEncryptionConstants.EncryptedHeader).Single());
        // The recorded bytes must not contain the quoted text "id", which readable JSON for this
        // request would carry.
        Assert.DoesNotContain("\"id\"", Encoding.UTF8.GetString(body));
    }

    [Fact]
    public async Task WrongKey_GetsAnErrorAnswer_AndTheStandInGoesOn()
    {
        var client = BrivetixApiClientFactory.Create(api.BaseUrl, null, "baska-anahtar");
        // With a mismatched key, the create call throws ApiException with status 400, while the
        // list call turns the same rejection into Success false; Ping still succeeds afterwards.
        Assert.Equal(400, (await Assert.ThrowsAsync<ApiException>(() => client.CreateFirmaAsync(new CreateFirmaRequest { FirmaAdi = "X" }))).StatusCode);
        Assert.False((await client.GetFirmaSubeListeAsync(new FirmaSubeListeRequest())).Success);
        Assert.True(await client.PingAsync());
    }
}
