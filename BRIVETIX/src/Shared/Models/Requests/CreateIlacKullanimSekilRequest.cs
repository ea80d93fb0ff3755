namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç kullanım şekli oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacKullanimSekilRequest
{
}
