/*
 * Holds the two text fields sent when a DozUnutumKodu is created or updated.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// DozUnutumKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateDozUnutumRequest
{
    public string DozUnutumkodu { get; set; } = null!;
    public string DozAsimaciklama { get; set; } = null!;
}
