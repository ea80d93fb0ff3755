namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç saklama koşulları liste için pagination request
/// </summary>
public sealed class IlacSaklamaKosullariListeRequest
{
}
