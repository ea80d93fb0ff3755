namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Uygulama yolu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class UygulamaYoluDetailResponse
{
}
