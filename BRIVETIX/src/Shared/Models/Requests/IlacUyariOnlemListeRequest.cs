namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç uyarı ve önlem liste için pagination request
/// </summary>
public sealed class IlacUyariOnlemListeRequest
{
}
