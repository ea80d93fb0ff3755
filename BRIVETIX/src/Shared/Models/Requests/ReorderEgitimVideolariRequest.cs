namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Eğitim videolarını yeniden sıralama request'i
/// </summary>
public sealed class ReorderEgitimVideolariRequest
{
    /// <summary>
    /// Video kimlikleri, yeni sıralarıyla
    /// </summary>
    public List<int> Ids { get; set; } = [];
}
