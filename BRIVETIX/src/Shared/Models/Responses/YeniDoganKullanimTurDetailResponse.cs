namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// YeniDoganKullanimTurKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class YeniDoganKullanimTurDetailResponse
{
}
