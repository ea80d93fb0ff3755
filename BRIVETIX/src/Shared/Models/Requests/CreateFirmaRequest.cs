/*
 * Body for creating or updating a Firma; FirmaAdi starts as null until set, Aktif and
 * VeriGonderebilir default to false, and the other fields may stay null.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Firma oluşturma / güncelleme request'i
/// </summary>
public sealed class CreateFirmaRequest
{
    public string FirmaAdi { get; set; } = null!;
    public int? IlNo { get; set; }
    public int? IlceNo { get; set; }
    public string? Telefon { get; set; }
    public string? EPosta { get; set; }
    public string? VergiNumarasi { get; set; }
    public bool Aktif { get; set; }
    public bool VeriGonderebilir { get; set; }
    public int? MinSn { get; set; }
    public int? MaxSn { get; set; }
}
