namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// MakinaAracKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateMakinaAracRequest
{
    public string MakinaAracKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
