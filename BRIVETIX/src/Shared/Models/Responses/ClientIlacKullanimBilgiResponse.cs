namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client ilaç kullanım bilgi formu response'u
/// </summary>
public sealed class ClientIlacKullanimBilgiResponse
{
    public string Barkod { get; set; } = string.Empty;
    public string IlacAdi { get; set; } = string.Empty;
    public string? KullanimBilgisi { get; set; }
}
