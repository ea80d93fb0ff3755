/*
 * Body for creating or updating an İlaç; Barkod and IlacAdi start as null until set, while AtcKodu
 * and FirmaAdi may stay null.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacRequest
{
    public string Barkod { get; set; } = null!;
    public string IlacAdi { get; set; } = null!;
    public string? AtcKodu { get; set; }
    public string? FirmaAdi { get; set; }
    public bool Aktif { get; set; }
}
