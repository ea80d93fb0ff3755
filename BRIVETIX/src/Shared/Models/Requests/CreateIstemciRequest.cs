/*
 * Body for creating or updating an Istemci under the Firma given by FirmaNo; IstemciAdi and
 * IstemciAnahtar start as null until set.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İstemci oluşturma / güncelleme request'i
/// </summary>
public sealed class CreateIstemciRequest
{
    public int FirmaNo { get; set; }
    public string IstemciAdi { get; set; } = null!;
    public string IstemciAnahtar { get; set; } = null!;
    public bool Aktif { get; set; }
}
