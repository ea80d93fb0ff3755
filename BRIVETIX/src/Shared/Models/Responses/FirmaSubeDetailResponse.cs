/*
 * Single şube of a Firma, linked through FirmaNo, carrying its own Basarili and Mesaj beside Id
 * and the fields of CreateFirmaSubeRequest.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Firma şube detay response'u
/// </summary>
public sealed class FirmaSubeDetailResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    public int Id { get; set; }
    public int FirmaNo { get; set; }
    public string SubeAdi { get; set; } = null!;
    public int? IlNo { get; set; }
    public int? IlceNo { get; set; }
    public string? Telefon { get; set; }
    public bool Aktif { get; set; }
}
