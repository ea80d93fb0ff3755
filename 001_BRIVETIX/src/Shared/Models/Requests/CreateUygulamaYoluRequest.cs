namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Uygulama yolu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateUygulamaYoluRequest
{
    public string Kod { get; set; } = null!;
    public string Ad { get; set; } = null!;
}
