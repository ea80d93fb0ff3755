namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacDetailResponse
{
    public int Id { get; set; }
    public string Barkod { get; set; } = null!;
    public string IlacAdi { get; set; } = null!;
    public string? AtcKodu { get; set; }
    public string? FirmaAdi { get; set; }
    public bool Aktif { get; set; }
}
