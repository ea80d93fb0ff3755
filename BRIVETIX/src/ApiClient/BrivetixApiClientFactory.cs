using System.Net.Http.Headers;
using App.Requests;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace BRIVETIX.ApiClient;

/// <summary>BRIVETIX API istemcisi DI kurulum yardımcıları.</summary>
public static class BrivetixApiClientFactory
{
    /// <summary>
    /// Standalone veya manuel DI senaryosu için HttpClient ile IBrivetixApiClient oluşturur.
    /// </summary>
    public static IBrivetixApiClient Create(string baseUrl, TimeSpan? timeout = null, string? requestEncryptionKey = null)
    {
        var options = Options.Create(new BrivetixApiClientOptions
        {
            BaseUrl = baseUrl.TrimEnd('/'),
            Timeout = timeout ?? TimeSpan.FromMinutes(30),
            RequestEncryptionKey = requestEncryptionKey
        });

        var handler = new HttpClientHandler();

        ConfigureDevelopmentServerCertificate(handler, baseUrl);

        HttpMessageHandler messageHandler = handler;
        if (!string.IsNullOrWhiteSpace(options.Value.RequestEncryptionKey))
            messageHandler = new RequestEncryptionHandler(options.Value.RequestEncryptionKey) { InnerHandler = handler };

        var http = new HttpClient(messageHandler)
        {
            Timeout = options.Value.Timeout ?? TimeSpan.FromMinutes(30)
        };

        return new BrivetixApiClient(http, options);
    }

    /// <summary>Localhost HTTPS geliştirme sertifikasını kabul eder.</summary>
    public static void ConfigureDevelopmentServerCertificate(HttpClientHandler handler, string? baseUrl)
    {
        LocalhostCertificates.AllowLocalhostCertificate(handler, baseUrl);
    }
}
