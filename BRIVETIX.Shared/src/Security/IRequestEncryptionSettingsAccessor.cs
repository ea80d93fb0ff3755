namespace BRIVETIX.Shared.Security;

/// <summary>API pipeline için istek gövdesi şifreleme ayarı (okuma).</summary>
public interface IRequestEncryptionSettingsAccessor
{
    /// <summary>
    /// Returns the current settings snapshot for the request pipeline.
    /// </summary>
    RequestEncryptionRuntimeSettings GetCurrent();
}
