namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// ATC detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class AtcDetailResponse
{
    /// <summary>
    /// This has the same fields as the list item, with the Id that GetAtcByIdAsync, UpdateAtcAsync
    /// and DeleteAtcAsync take.
    /// </summary>
    public int Id { get; set; }
    public string AtcKod { get; set; } = null!;
    public string IlacAdi { get; set; } = null!;
    public string KategoriAciklama { get; set; } = null!;
}
