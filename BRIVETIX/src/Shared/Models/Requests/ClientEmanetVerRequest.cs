namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Client (masaüstü) tarafından emanet verme request'i
/// </summary>
public sealed class ClientEmanetVerRequest
{
    /// <summary>
    /// Emaneti veren istemcinin anahtarı
    /// </summary>
    public string IstemciAnahtar { get; set; } = null!;

    /// <summary>
    /// İlacın barkodu
    /// </summary>
    public string Barkod { get; set; } = null!;

    /// <summary>
    /// İlacın adı
    /// </summary>
    public string IlacAdi { get; set; } = null!;

    /// <summary>
    /// Emanet verilen adet
    /// </summary>
    public int Adet { get; set; }

    /// <summary>
    /// Emaneti alan firma numarası
    /// </summary>
    public int AliciFirmaNo { get; set; }

    /// <summary>
    /// Açıklama
    /// </summary>
    public string? Aciklama { get; set; }
}
