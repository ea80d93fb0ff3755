namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ilaç geri bildirim durum request'i
/// </summary>
public sealed class ClientIlacGeriBildirimDurumRequest
{
    public int Id { get; set; }
}
