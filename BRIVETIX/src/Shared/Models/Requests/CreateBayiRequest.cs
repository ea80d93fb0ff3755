/*
 * Body for creating or updating a Bayi; BayiAdi starts as null until set, while IlNo, the contact
 * fields, MinSn, MaxSn and the date may stay null.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Bayi oluşturma / güncelleme request'i
/// </summary>
public sealed class CreateBayiRequest
{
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
