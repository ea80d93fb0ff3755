namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç-besin etkileşimi oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacBesinEtkilesimiRequest
{
    public string IlacKodu { get; set; } = null!;
    public string? Aciklama { get; set; }
}
