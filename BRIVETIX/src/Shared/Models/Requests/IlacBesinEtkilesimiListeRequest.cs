namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç-besin etkileşimi liste için pagination request
/// </summary>
public sealed class IlacBesinEtkilesimiListeRequest
{
}
