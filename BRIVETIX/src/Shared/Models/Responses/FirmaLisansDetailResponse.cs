/*
 * Single Lisans record of a Firma, with start and end dates and an Aktif flag, plus its own
 * Basarili and Mesaj for status.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Firma lisans detay response'u
/// </summary>
public sealed class FirmaLisansDetailResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    public int Id { get; set; }
    public int FirmaNo { get; set; }
    public DateTime BaslangicTarihi { get; set; }
    public DateTime BitisTarihi { get; set; }
    public bool Aktif { get; set; }
}
