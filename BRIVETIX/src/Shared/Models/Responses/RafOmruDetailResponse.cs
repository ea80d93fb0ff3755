namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// RafOmru detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class RafOmruDetailResponse
{
}
