namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YaslilardaKullanimTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateYaslilardaKullanimTurRequest
{
    public string YaslilardaKullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
