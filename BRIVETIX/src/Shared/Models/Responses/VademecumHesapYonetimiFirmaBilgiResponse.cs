/*
 * Firma contact details for Vademecum account management, with its own Basarili and Mesaj plus
 * HataTipi and HataMesaji, both nullable, for a recorded error.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Vademecum hesap yönetimi firma bilgisi / hata detayı response'u
/// </summary>
public sealed class VademecumHesapYonetimiFirmaBilgiResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    public int FirmaNo { get; set; }
    public string? FirmaAdi { get; set; }
    public string? Telefon { get; set; }
    public string? CepTelefon { get; set; }
    public string? EPosta { get; set; }
    public string? VergiNumarasi { get; set; }
    public string? HataTipi { get; set; }
    public string? HataMesaji { get; set; }
}
