/*
 * Single Istemci record with its FirmaNo and IstemciAnahtar, plus its own Basarili and Mesaj for
 * status.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İstemci detay response'u
/// </summary>
public sealed class IstemciDetailResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    public int Id { get; set; }
    public int FirmaNo { get; set; }
    public string IstemciAdi { get; set; } = null!;
    public string IstemciAnahtar { get; set; } = null!;
    public bool Aktif { get; set; }
}
