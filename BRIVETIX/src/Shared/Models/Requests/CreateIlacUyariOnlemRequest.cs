namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç uyarı ve önlem oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacUyariOnlemRequest
{
    public string IlacKodu { get; set; } = null!;
    public string? Aciklama { get; set; }
}
