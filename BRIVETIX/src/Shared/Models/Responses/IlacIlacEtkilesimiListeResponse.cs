namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç-ilaç etkileşimi liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacIlacEtkilesimiListeResponse
{
}
