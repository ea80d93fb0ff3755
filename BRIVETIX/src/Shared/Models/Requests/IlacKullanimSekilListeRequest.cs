namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç kullanım şekli liste için pagination request
/// </summary>
public sealed class IlacKullanimSekilListeRequest
{
}
