namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// DozAsimKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class DozAsimDetailResponse
{
    /// <summary>
    /// The field names must match the server's JSON, including the lower-case "aciklama" in
    /// DozAsimaciklama.
    /// </summary>
    public int Id { get; set; }
    public string DozAsimKodu { get; set; } = null!;
    public string DozAsimaciklama { get; set; } = null!;
}
