namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Firma veri gönderim filtreleme listesi request'i
/// </summary>
public sealed class FirmaVeriGonderimListeRequest
{
    /// <summary>
    /// Filtrelemek için: il numarası
    /// </summary>
    public int? IlNo { get; set; }

    /// <summary>
    /// Filtrelemek için: lisans durumu
    /// </summary>
    public string? LisansDurum { get; set; }
}
