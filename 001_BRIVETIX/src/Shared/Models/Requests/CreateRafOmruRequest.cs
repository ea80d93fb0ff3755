namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// RafOmru oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateRafOmruRequest
{
    public string IlacKodu { get; set; } = null!;
    public string? Uretici { get; set; }
    public string? PiyasayaArzTarihi { get; set; }
    public DateTimeOffset? KayitTarihi { get; set; }
}
