namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Firma lisans oluşturma / güncelleme request'i
/// </summary>
public sealed class CreateFirmaLisansRequest
{
    public int FirmaNo { get; set; }
    public DateTime BaslangicTarihi { get; set; }
    public DateTime BitisTarihi { get; set; }
    public bool Aktif { get; set; }
}
