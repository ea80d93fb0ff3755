namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç yan etkisi oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacYanEtkiRequest
{
    public string IlacKodu { get; set; } = null!;
    public string? Aciklama { get; set; }
}
