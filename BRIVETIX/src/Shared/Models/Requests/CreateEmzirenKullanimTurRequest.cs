/*
 * Code and Turu pair for an EmzirenKullanimTurKodu entry; both start as null until set.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// EmzirenKullanimTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateEmzirenKullanimTurRequest
{
    public string EmzirenKullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
