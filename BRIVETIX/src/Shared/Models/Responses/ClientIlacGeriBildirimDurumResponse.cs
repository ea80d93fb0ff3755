namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client ilaç geri bildirim durum response'u
/// </summary>
public sealed class ClientIlacGeriBildirimDurumResponse
{
    public int Id { get; set; }
    public string? Durum { get; set; }
    public string? Mesaj { get; set; }
    public string? Yanit { get; set; }
}
