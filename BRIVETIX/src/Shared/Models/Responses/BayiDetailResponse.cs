/*
 * Single-Bayi result that holds its own Basarili flag and Mesaj beside the record fields, so one
 * object reports both status and data; the fields are those of CreateBayiRequest plus Id.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Bayi detay response'u
/// </summary>
public sealed class BayiDetailResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    public int Id { get; set; }
    public string BayiAdi { get; set; } = null!;
    public int? IlNo { get; set; }
    public string? Telefon { get; set; }
    public string? EPosta { get; set; }
    public bool Aktif { get; set; }
    public bool VeriGonderebilir { get; set; }
    public int? MinSn { get; set; }
    public int? MaxSn { get; set; }
    public DateTime? BilgilendirmeAktarTarihi { get; set; }
}
