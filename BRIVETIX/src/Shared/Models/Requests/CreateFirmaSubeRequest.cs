/*
 * Body for a Firma şube tied to its parent through FirmaNo, which is 0 when omitted; SubeAdi
 * starts as null until set.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Firma şube oluşturma / güncelleme request'i
/// </summary>
public sealed class CreateFirmaSubeRequest
{
    public int FirmaNo { get; set; }
    public string SubeAdi { get; set; } = null!;
    public int? IlNo { get; set; }
    public int? IlceNo { get; set; }
    public string? Telefon { get; set; }
    public bool Aktif { get; set; }
}
