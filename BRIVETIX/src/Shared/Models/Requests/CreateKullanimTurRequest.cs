namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// KullanimTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateKullanimTurRequest
{
    public string KullanimTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
