namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç kullanım amacı liste için pagination request
/// </summary>
public sealed class IlacKullanimAmacListeRequest
{
}
