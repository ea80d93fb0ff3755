/*
 * Plain data shape for one barcode-keyed customization record, returned singly or as entries of
 * the Kayitlar list response.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client ilaç tarif özelleştirmesi response'u
/// </summary>
public sealed class ClientIlacTarifOzellestirmeResponse
{
    public int Id { get; set; }
    /// <summary>
    /// Starts as an empty string rather than null, unlike the optional fields below.
    /// </summary>
    public string Barkod { get; set; } = string.Empty;
    public string? Doz { get; set; }
    public string? Periyot { get; set; }
    public string? Aciklama { get; set; }
}
