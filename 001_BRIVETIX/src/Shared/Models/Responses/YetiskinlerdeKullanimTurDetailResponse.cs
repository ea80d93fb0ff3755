namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// YetiskinlerdeKullanimTurKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class YetiskinlerdeKullanimTurDetailResponse
{
    public int Id { get; set; }
    public string YetiskinlerdeKullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
