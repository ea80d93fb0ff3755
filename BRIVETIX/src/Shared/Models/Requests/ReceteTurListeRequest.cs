namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Reçete türü liste için pagination request
/// </summary>
public sealed class ReceteTurListeRequest
{
}
