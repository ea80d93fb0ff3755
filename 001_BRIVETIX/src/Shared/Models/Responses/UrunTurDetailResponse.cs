namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Ürün türü detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class UrunTurDetailResponse
{
    public int Id { get; set; }
    public string Kod { get; set; } = null!;
    public string Ad { get; set; } = null!;
}
