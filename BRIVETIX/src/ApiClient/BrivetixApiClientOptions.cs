namespace BRIVETIX.ApiClient;

/// <summary>BRIVETIX API istemci yapılandırması.</summary>
public class BrivetixApiClientOptions
{
    public const string SectionName = "BrivetixApi";

    /// <summary>API kök adresi (ör. https://localhost:7001).</summary>
    public string BaseUrl { get; set; } = string.Empty;

    public string? ApiKey { get; set; }

    public TimeSpan? Timeout { get; set; }

    /// <summary>Doluysa istekler şifreleme işleyicisi üzerinden gönderilir.</summary>
    public string? RequestEncryptionKey { get; set; }
}
