namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// DozajTurKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class DozajTurDetailResponse
{
    /// <summary>
    /// The only key here is the string code, while GetDozajTurByIdAsync takes an int id.
    /// </summary>
    public string DozajTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
