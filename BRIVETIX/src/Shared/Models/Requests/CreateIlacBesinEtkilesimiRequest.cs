namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç-besin etkileşimi oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacBesinEtkilesimiRequest
{
}
