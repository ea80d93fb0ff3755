/*
 * Request body for saving a prescription for the client named by IstemciAnahtar, carrying patient
 * and doctor names, a date, a total and the medicine lines.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client reçete kaydetme request'i
/// </summary>
public sealed class ClientReceteKaydetRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public string? EReceteNumara { get; set; }
    public string? TcKimlik { get; set; }
    public string? HastaAdSoyad { get; set; }
    public string? DoktorAdSoyad { get; set; }
    public DateTime Tarih { get; set; }
    public decimal ToplamTutar { get; set; }
    /// <summary>
    /// Starts as an empty list, so a body that carries no Ilaclar still yields a non-null
    /// collection that can be enumerated.
    /// </summary>
    public List<ClientReceteIlacItem> Ilaclar { get; set; } = [];

    /// <summary>
    /// Reçetedeki bir ilaç satırı
    /// </summary>
    public sealed class ClientReceteIlacItem
    {
        public string Barkod { get; set; } = string.Empty;
        public string IlacAdi { get; set; } = string.Empty;
        public int Adet { get; set; }
    }
}
