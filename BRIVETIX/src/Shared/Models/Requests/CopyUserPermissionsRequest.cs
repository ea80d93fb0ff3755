namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Başka bir kullanıcıdan yetki kopyalama request'i
/// </summary>
public sealed class CopyUserPermissionsRequest
{
    /// <summary>
    /// Yetkileri kopyalanacak kaynak kullanıcı
    /// </summary>
    public int SourceUserId { get; set; }

    /// <summary>
    /// Kopyalama modu (olduğu gibi gönderilir)
    /// </summary>
    public string Mode { get; set; } = null!;
}
