namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YeniDoganKullanimTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateYeniDoganKullanimTurRequest
{
    public string YeniDoganKullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
