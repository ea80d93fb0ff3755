namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YeniDoganKullanimTurKodu liste için pagination request
/// </summary>
public sealed class YeniDoganKullanimTurListeRequest
{
}
