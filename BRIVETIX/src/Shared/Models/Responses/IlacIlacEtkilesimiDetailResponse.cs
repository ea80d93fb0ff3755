namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç-ilaç etkileşimi detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacIlacEtkilesimiDetailResponse
{
}
