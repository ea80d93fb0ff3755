namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// ATC detay response'u
/// Tüm detaylı bilgileri içerir - liste dışı işlemler için
/// </summary>
public sealed class AtcDetailResponse
{
    /// <summary>
    /// This has the same three fields as the list item. The ATC list item carries no Id, while
    /// GetAtcByIdAsync, UpdateAtcAsync and DeleteAtcAsync take an int id.
    /// </summary>
    public string AtcKod { get; set; } = null!;
    public string IlacAdi { get; set; } = null!;
    public string KategoriAciklama { get; set; } = null!;
}
