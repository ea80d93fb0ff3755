namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İstemcinin oluşturduğu lisans siparişi response'u
/// </summary>
public sealed class ClientLisansSiparisOlusturResponse
{
    /// <summary>
    /// Oluşturulan siparişin Id'si
    /// </summary>
    public int SiparisNo { get; set; }

    /// <summary>
    /// Sipariş durumu (LisansSiparisDurum kodu)
    /// </summary>
    public short Durum { get; set; }
    public decimal Tutar { get; set; }
}
