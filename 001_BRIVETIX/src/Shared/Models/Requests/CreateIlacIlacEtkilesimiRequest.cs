namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç-ilaç etkileşimi oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacIlacEtkilesimiRequest
{
    public string IlacKodu { get; set; } = null!;
    public string? EtkilesenIlacKodu { get; set; }
    public string? Aciklama { get; set; }
}
