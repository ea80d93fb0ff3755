namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç kullanım amacı detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacKullanimAmacDetailResponse
{
    public int Id { get; set; }
    public string IlacKodu { get; set; } = null!;
    public string? Aciklama { get; set; }
}
