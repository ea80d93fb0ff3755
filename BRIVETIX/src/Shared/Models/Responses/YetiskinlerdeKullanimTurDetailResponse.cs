namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// YetiskinlerdeKullanimTurKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class YetiskinlerdeKullanimTurDetailResponse
{
}
