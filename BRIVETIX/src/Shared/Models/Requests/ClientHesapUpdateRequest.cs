/*
 * Request body with which the client named by IstemciAnahtar sends new account details; every
 * other field is nullable, so any of them may be absent from the body.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client (eczane) hesap bilgileri güncelleme request'i
/// </summary>
public sealed class ClientHesapUpdateRequest
{
    public string IstemciAnahtar { get; set; } = string.Empty;
    public string? FirmaAdi { get; set; }
    public string? Telefon { get; set; }
    public string? EPosta { get; set; }
    public int? IlNo { get; set; }
    public int? IlceNo { get; set; }
    public string? Adres { get; set; }
}
