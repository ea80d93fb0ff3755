namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Reçete türü detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class ReceteTurDetailResponse
{
}
