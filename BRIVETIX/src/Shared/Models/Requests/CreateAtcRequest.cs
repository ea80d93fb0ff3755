/*
 * Body for creating or updating an ATC entry; all three strings start as null until the caller
 * sets them.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// ATC oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateAtcRequest
{
    public string AtcKod { get; set; } = null!;
    public string IlacAdi { get; set; } = null!;
    public string KategoriAciklama { get; set; } = null!;
}
