namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç-ilaç etkileşimi liste için pagination request
/// </summary>
public sealed class IlacIlacEtkilesimiListeRequest
{
}
