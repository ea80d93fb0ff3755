namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YetiskinlerdeKullanimTurKodu liste için pagination request
/// </summary>
public sealed class YetiskinlerdeKullanimTurListeRequest
{
}
