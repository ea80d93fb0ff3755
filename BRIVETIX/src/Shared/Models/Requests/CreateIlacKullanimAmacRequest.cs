namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç kullanım amacı oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacKullanimAmacRequest
{
}
