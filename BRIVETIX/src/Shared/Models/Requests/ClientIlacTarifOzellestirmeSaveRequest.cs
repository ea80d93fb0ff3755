namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client ilaç tarif özelleştirmesi kaydetme request'i
/// </summary>
public sealed class ClientIlacTarifOzellestirmeSaveRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public string Barkod { get; set; } = string.Empty;
    public string? Doz { get; set; }
    public string? Periyot { get; set; }
    public string? Aciklama { get; set; }
}
