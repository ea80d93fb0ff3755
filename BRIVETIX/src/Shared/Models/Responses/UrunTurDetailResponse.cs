namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Ürün türü detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class UrunTurDetailResponse
{
}
