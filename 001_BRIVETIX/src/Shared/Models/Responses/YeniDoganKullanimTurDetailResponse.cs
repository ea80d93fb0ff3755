namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// YeniDoganKullanimTurKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class YeniDoganKullanimTurDetailResponse
{
    public int Id { get; set; }
    public string YeniDoganKullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
