namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YetiskinlerdeKullanimTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateYetiskinlerdeKullanimTurRequest
{
    public string YetiskinlerdeKullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
