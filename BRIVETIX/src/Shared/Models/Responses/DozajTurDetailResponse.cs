namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// DozajTurKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class DozajTurDetailResponse
{
    /// <summary>
    /// The int id that GetDozajTurByIdAsync takes, beside the string code.
    /// </summary>
    public int Id { get; set; }
    public string DozajTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
