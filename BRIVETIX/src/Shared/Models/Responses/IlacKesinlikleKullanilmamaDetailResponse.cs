namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlacın kesinlikle kullanılmaması gereken durum detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacKesinlikleKullanilmamaDetailResponse
{
}
