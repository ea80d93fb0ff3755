namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ilaç arama request'i
/// </summary>
public sealed class ClientIlacAraRequest
{
    public string? Search { get; set; }
    public int Sayi { get; set; }
}
