namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Vademecum hesabı oluşturulamayan firmalar liste request'i (hata tipine göre)
/// </summary>
public sealed class VademecumHesapVademecumOlusturulamayanlarRequest
{
    public int? IlNo { get; set; }
    public int? IlceNo { get; set; }

    /// <summary>
    /// Hesap oluşturma hata tipi
    /// </summary>
    public string HataTipi { get; set; } = null!;
    public string? Search { get; set; }
    public int Page { get; set; }
    public int PageSize { get; set; }
}
