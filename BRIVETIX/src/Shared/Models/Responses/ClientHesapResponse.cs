/*
 * Account details returned to a client: the fields of ClientHesapUpdateRequest plus the owning
 * FirmaNo and a ProfilFotoUrl, which may be null.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client (eczane) hesap bilgileri response'u
/// </summary>
public sealed class ClientHesapResponse
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public int FirmaNo { get; set; }
    public string? FirmaAdi { get; set; }
    public string? Telefon { get; set; }
    public string? EPosta { get; set; }
    public int? IlNo { get; set; }
    public int? IlceNo { get; set; }
    public string? Adres { get; set; }
    public string? ProfilFotoUrl { get; set; }
}
