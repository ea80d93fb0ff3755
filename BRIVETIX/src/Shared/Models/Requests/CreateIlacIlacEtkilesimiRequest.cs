namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç-ilaç etkileşimi oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacIlacEtkilesimiRequest
{
}
