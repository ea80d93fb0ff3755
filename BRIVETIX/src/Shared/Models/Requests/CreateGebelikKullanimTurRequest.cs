/*
 * Code and Turu pair for a GebelikKullanimTurKodu entry; both start as null until set.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// GebelikKullanimTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateGebelikKullanimTurRequest
{
    public string GebelikKullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
