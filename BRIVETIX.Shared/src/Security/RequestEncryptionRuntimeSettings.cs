namespace BRIVETIX.Shared.Security;

/// <summary>İstek gövdesi şifreleme ayarının anlık görüntüsü (<c>RequestEncryption</c> bölümü).</summary>
public class RequestEncryptionRuntimeSettings
{
    /// <summary>İstemci ile paylaşılan anahtar metni.</summary>
    public string? Key { get; set; }
}
