namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Uygulama yolu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateUygulamaYoluRequest
{
}
