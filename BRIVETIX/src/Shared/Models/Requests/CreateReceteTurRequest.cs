namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Reçete türü oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateReceteTurRequest
{
}
