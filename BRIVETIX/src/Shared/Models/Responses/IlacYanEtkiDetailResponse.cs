namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç yan etkisi detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacYanEtkiDetailResponse
{
    public int Id { get; set; }
    public string IlacKodu { get; set; } = null!;
    public string? Aciklama { get; set; }
}
