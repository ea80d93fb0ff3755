namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç firması liste için pagination request
/// </summary>
public sealed class IlacFirmaListeRequest
{
}
