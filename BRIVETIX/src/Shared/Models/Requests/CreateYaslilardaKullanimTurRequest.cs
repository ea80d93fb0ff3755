namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YaslilardaKullanimTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateYaslilardaKullanimTurRequest
{
}
