namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Uygulama yolu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class UygulamaYoluDetailResponse
{
    public int Id { get; set; }
    public string Kod { get; set; } = null!;
    public string Ad { get; set; } = null!;
}
