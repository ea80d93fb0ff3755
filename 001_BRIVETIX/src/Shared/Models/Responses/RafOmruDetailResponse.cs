namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// RafOmru detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class RafOmruDetailResponse
{
    public int Id { get; set; }
    public string IlacKodu { get; set; } = null!;
    public string? Uretici { get; set; }
    public string? PiyasayaArzTarihi { get; set; }
    public DateTimeOffset? KayitTarihi { get; set; }
}
