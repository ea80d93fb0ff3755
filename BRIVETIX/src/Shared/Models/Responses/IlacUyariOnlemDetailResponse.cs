namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç uyarı ve önlem detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacUyariOnlemDetailResponse
{
    public int Id { get; set; }
    public string IlacKodu { get; set; } = null!;
    public string? Aciklama { get; set; }
}
