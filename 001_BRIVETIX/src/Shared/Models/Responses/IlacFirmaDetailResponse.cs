namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç firması detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class IlacFirmaDetailResponse
{
    public int Id { get; set; }
    public string Kod { get; set; } = null!;
    public string FirmaAdi { get; set; } = null!;
}
