namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// KullanimTurKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için (ApiExcelAktarim veritabanından)
/// </summary>
public sealed class KullanimTurDetailResponse
{
    /// <summary>
    /// The fields match the list item, so both types bind from one payload shape.
    /// </summary>
    public int Id { get; set; }
    public string KullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
