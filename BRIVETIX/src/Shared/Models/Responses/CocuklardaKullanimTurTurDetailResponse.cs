namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// CocuklardaKullanimTurKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class CocuklardaKullanimTurTurDetailResponse
{
    /// <summary>
    /// The shape matches the list item, so a list row can fill a detail view without another call
    /// when only these fields are needed.
    /// </summary>
    public int Id { get; set; }
    public string CocuklardaKullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
