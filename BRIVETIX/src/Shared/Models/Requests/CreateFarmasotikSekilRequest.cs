/*
 * Code and Turu pair for a FarmasotikSekilKodu entry; both start as null until set.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// FarmasotikSekilKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateFarmasotikSekilRequest
{
    public string FarmasotikSekilKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
