namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Eğitim videosu sıra güncelleme request'i
/// </summary>
public sealed class UpdateEgitimVideoSiraRequest
{
    /// <summary>
    /// Videonun yeni sırası
    /// </summary>
    public int Sira { get; set; }
}
