namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Havale ile ödenen lisans siparişi detay response'u
/// </summary>
public sealed class LisansHavaleSiparisDetailResponse
{
    public int Id { get; set; }
    public int FirmaNo { get; set; }
    public string IstemciAnahtar { get; set; } = null!;
    public int PaketNo { get; set; }
    public string PaketAdi { get; set; } = null!;
    public decimal Tutar { get; set; }

    /// <summary>
    /// Sipariş durumu (LisansSiparisDurum kodu)
    /// </summary>
    public short Durum { get; set; }

    /// <summary>
    /// Ödeme yöntemi (LisansOdemeYontemi kodu)
    /// </summary>
    public short OdemeYontemi { get; set; }
    public string? ReddetmeNedeni { get; set; }
    public string? BelgeDosyaAdi { get; set; }
    public DateTime SiparisTarihi { get; set; }
    public DateTime? OnayTarihi { get; set; }

    /// <summary>
    /// Hesap ekstresi kontrolünde siparişle eşleşen satırlar
    /// </summary>
    public List<string> EslesenSatirlar { get; set; } = [];
}
