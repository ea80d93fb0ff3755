namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// User (hasta) bildirim okunma durumu güncelleme request'i
/// </summary>
public sealed class UserBildirimOkunmaDurumRequest
{
    /// <summary>
    /// Okundu işaretlenecek bildirim numarası
    /// </summary>
    public int UserBildirimNo { get; set; }
}
