namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client (hekim/eczacı) için bilgilendirme ve duyuru detay response'u
/// </summary>
public sealed class ClientBilgilendirmeDetailResponse
{
    /// <summary>
    /// Bilgilendirme açıklaması
    /// </summary>
    public string? BilgilendirmeAciklama { get; set; }

    /// <summary>
    /// Bilgilendirme duyuru tipi
    /// </summary>
    public int Tipi { get; set; }

    /// <summary>
    /// Ekleme tarihi
    /// </summary>
    public DateTimeOffset EklenmeTarihi { get; set; }

    /// <summary>
    /// Okundu mu (client'a özel) - null ise henüz okunmamış
    /// </summary>
    public bool? OkunduMu { get; set; }

    /// <summary>
    /// OkunduMu bilgisinin işaretlenme tarihi (client'a özel) - null ise henüz okunmamış
    /// </summary>
    public DateTimeOffset? OkunduMuTarihi { get; set; }
}
