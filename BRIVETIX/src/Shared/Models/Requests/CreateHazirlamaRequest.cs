namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// HazirlamaKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateHazirlamaRequest
{
    public string HazirlamaKodu { get; set; } = null!;
    public string Hazirlama { get; set; } = null!;
}
