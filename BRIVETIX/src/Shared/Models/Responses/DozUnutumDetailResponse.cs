namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// DozUnutumKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class DozUnutumDetailResponse
{
    public int Id { get; set; }
    /// <summary>
    /// The same names as the list item are used, including DozAsimaciklama, so both types bind from
    /// one payload shape.
    /// </summary>
    public string DozUnutumkodu { get; set; } = null!;
    public string DozAsimaciklama { get; set; } = null!;
}
