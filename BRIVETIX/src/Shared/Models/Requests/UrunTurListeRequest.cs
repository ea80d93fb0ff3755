namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Ürün türü liste için pagination request
/// </summary>
public sealed class UrunTurListeRequest
{
}
