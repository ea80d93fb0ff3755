using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace App.Requests;

internal static class LocalhostCertificates
{
    public static void AllowLocalhostCertificate(HttpClientHandler handler, string? baseUrl)
    {
        if (!IsLocalBrivetixHost(baseUrl))
            return;

        handler.ServerCertificateCustomValidationCallback = ValidateLocalhostCertificate;
    }

    private static bool IsLocalBrivetixHost(string? baseUrl)
    {
        if (string.IsNullOrWhiteSpace(baseUrl))
            return false;

        if (!Uri.TryCreate(baseUrl, UriKind.Absolute, out var uri))
            return false;

        return uri.Host.Equals("localhost", StringComparison.OrdinalIgnoreCase)
               || uri.Host == "127.0.0.1"
               || uri.Host == "::1";
    }

    private static bool ValidateLocalhostCertificate(HttpRequestMessage request, X509Certificate2? cert, X509Chain? chain, SslPolicyErrors errors)
    {
        if (errors == SslPolicyErrors.None)
            return true;

        var host = request.RequestUri?.Host;
        return host != null && (host.Equals("localhost", StringComparison.OrdinalIgnoreCase) || host == "127.0.0.1" || host == "::1");
    }
}
