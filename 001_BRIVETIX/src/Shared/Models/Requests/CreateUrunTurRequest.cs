namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Ürün türü oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateUrunTurRequest
{
    public string Kod { get; set; } = null!;
    public string Ad { get; set; } = null!;
}
