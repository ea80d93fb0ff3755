namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Genel ayar güncelleme request'i
/// </summary>
public sealed class GenelAyarGuncelleRequest
{
    /// <summary>
    /// Güncellenecek ayarın numarası
    /// </summary>
    public int No { get; set; }
    public string? Deger { get; set; }
}
