namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// EmzirenKullanimTurKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class EmzirenKullanimTurDetailResponse
{
    /// <summary>
    /// The fields match the list item, so both types bind from one payload shape.
    /// </summary>
    public int Id { get; set; }
    public string EmzirenKullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
