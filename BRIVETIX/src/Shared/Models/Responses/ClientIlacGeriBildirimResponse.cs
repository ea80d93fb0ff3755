namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client ilaç geri bildirim response'u
/// </summary>
public sealed class ClientIlacGeriBildirimResponse
{
    public int Id { get; set; }
    public string? Durum { get; set; }
}
