namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç kullanım amacı oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacKullanimAmacRequest
{
    public string IlacKodu { get; set; } = null!;
    public string? Aciklama { get; set; }
}
