namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İstemcinin lisans siparişi oluşturma request'i
/// </summary>
public sealed class ClientLisansSiparisOlusturRequest
{
    /// <summary>
    /// İstemci kurulum anahtarı
    /// </summary>
    public string IstemciAnahtar { get; set; } = null!;

    /// <summary>
    /// Seçilen lisans yenileme paketinin Id'si
    /// </summary>
    public int PaketNo { get; set; }

    /// <summary>
    /// Ödeme yöntemi (LisansOdemeYontemi kodu)
    /// </summary>
    public short OdemeYontemi { get; set; }
}
