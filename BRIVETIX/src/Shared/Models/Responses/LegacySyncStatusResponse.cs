/*
 * Status of a legacy sync run; RunId and both dates are nullable, and progress reads as
 * IslenenTablo out of ToplamTablo, for example 3 of 12.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Legacy senkronizasyon durum response'u
/// </summary>
public sealed class LegacySyncStatusResponse
{
    public Guid? RunId { get; set; }
    public string? Durum { get; set; }
    public int IslenenTablo { get; set; }
    public int ToplamTablo { get; set; }
    public DateTime? BaslamaTarihi { get; set; }
    public DateTime? BitisTarihi { get; set; }
}
