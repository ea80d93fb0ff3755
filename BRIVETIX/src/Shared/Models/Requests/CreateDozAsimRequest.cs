namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// DozAsimKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateDozAsimRequest
{
    public string DozAsimKodu { get; set; } = null!;
    public string DozAsimaciklama { get; set; } = null!;
}
