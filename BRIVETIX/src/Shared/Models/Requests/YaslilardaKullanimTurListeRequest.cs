namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YaslilardaKullanimTurKodu liste için pagination request
/// </summary>
public sealed class YaslilardaKullanimTurListeRequest
{
}
