namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç kullanım amacı detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacKullanimAmacDetailResponse
{
}
