/*
 * Medicine line of a prescription, linked only by the unenforced nullable ReceteNo column.
 * Quantity, period and dose are kept as strings, not numbers.
 */
namespace BRIVETIX.LocalData.Entities;

/// <summary>Reçetedeki ilaç satırı (<c>LocalReceteIlaclari</c>).</summary>
public class LocalReceteIlac
{
    public int No { get; set; }
    public int? ReceteNo { get; set; }
    public string? Barkod { get; set; }
    public string? Adet { get; set; }
    public string? Periyot { get; set; }
    public string? Doz { get; set; }
    public string? Ad { get; set; }
    public decimal? Tutar { get; set; }
    public decimal? Fark { get; set; }
    public string? Rapor { get; set; }
    public DateTime? VerilecebilecegiTarih { get; set; }
    public string? Mesaj { get; set; }
    public bool? Durum { get; set; }
    public DateTime? Tarih { get; set; }
    public bool? BarkodIslem { get; set; }
    /// <summary>
    /// The Onceki columns mirror Barkod, Adet, Doz, Periyot, Rapor and Ad one to one, with the same
    /// types.
    /// </summary>
    public string? OncekiBarkod { get; set; }
    public string? OncekiAdet { get; set; }
    public string? OncekiDoz { get; set; }
    public string? OncekiPeriyot { get; set; }
    public string? OncekiRapor { get; set; }
    public string? OncekiAd { get; set; }
    public string? IlacDegisiklikTipi { get; set; }
}
