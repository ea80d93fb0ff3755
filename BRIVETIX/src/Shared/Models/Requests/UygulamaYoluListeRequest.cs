namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Uygulama yolu liste için pagination request
/// </summary>
public sealed class UygulamaYoluListeRequest
{
}
