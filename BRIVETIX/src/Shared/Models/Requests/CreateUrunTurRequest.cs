namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Ürün türü oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateUrunTurRequest
{
}
