namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç firması oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacFirmaRequest
{
}
