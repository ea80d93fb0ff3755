/*
 * Progress of a manual Vademecum send for one Firma, read as GonderilenRecete out of ToplamRecete
 * (for example, 30 of 120 is a quarter); both dates may be null.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Manuel Vademecum gönderim durumu response'u
/// </summary>
public sealed class FirmaManuelVademecumGonderimDurumResponse
{
    public int FirmaNo { get; set; }
    public string? Durum { get; set; }
    public int ToplamRecete { get; set; }
    public int GonderilenRecete { get; set; }
    public DateTime? BaslamaTarihi { get; set; }
    public DateTime? BitisTarihi { get; set; }
}
