/*
 * Compile-time string constants: three header names, the value "1" that marks a flag header as on,
 * a prefix for encrypted JSON field values, a custom content type, and the settings section name.
 */
namespace BRIVETIX.Shared.Security;

/// <summary>Windows istemci ↔ API istek gövdesi şifreleme ortak sabitleri.</summary>
public static class BrivetixRequestEncryptionConstants
{
    public const string EncryptedHeader = "X-BRIVETIX-Request-Encrypted";
    public const string WindowsClientHeader = "X-BRIVETIX-Windows-Client";
    public const string OriginalContentTypeHeader = "X-BRIVETIX-Original-Content-Type";
    public const string HeaderEnabledValue = "1";
    public const string EncryptedFieldPrefix = "__brivetix_enc:";
    public const string EncryptedContentType = "application/x-brivetix-encrypted";

    /// <summary>API <c>appsettings.json</c> bölümü adı.</summary>
    public const string ConfigurationSection = "RequestEncryption";
}
