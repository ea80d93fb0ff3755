namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// DozajTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateDozajTurRequest
{
    public string DozajTurKodu { get; set; } = null!;
    public string Turu { get; set; } = null!;
}
