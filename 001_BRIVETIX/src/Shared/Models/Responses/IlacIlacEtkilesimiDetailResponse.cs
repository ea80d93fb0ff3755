namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç-ilaç etkileşimi detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacIlacEtkilesimiDetailResponse
{
    public int Id { get; set; }
    public string IlacKodu { get; set; } = null!;
    public string? EtkilesenIlacKodu { get; set; }
    public string? Aciklama { get; set; }
}
