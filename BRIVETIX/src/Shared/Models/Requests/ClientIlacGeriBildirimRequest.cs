namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ilaç geri bildirim request'i
/// </summary>
public sealed class ClientIlacGeriBildirimRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public string Barkod { get; set; } = string.Empty;
    public string? Mesaj { get; set; }
}
