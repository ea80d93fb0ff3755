/*
 * Code and Turu pair for a CocuklardaKullanimTurKodu entry; both start as null until set.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// CocuklardaKullanimTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateCocuklardaKullanimTurTurRequest
{
    public string CocuklardaKullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
