namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç kullanım şekli detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacKullanimSekilDetailResponse
{
}
