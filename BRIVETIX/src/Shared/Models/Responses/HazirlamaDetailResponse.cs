namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// HazirlamaKodu detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class HazirlamaDetailResponse
{
    /// <summary>
    /// The fields match the list item, so both types bind from one payload shape.
    /// </summary>
    public int Id { get; set; }
    public string HazirlamaKodu { get; set; } = null!;
    public string Hazirlama { get; set; } = null!;
}
