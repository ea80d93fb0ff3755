namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç kullanım şekli oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacKullanimSekilRequest
{
    public string IlacKodu { get; set; } = null!;
    public string? Aciklama { get; set; }
}
