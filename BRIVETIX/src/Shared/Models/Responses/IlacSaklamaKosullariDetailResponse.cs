namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç saklama koşulları detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacSaklamaKosullariDetailResponse
{
}
