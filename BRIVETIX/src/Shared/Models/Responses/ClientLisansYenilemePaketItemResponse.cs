namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İstemciye sunulan lisans yenileme paketi
/// </summary>
public sealed class ClientLisansYenilemePaketItemResponse
{
    public int Id { get; set; }
    public string Ad { get; set; } = null!;

    /// <summary>
    /// Paket süresi (ay)
    /// </summary>
    public int SureAy { get; set; }
    public decimal Fiyat { get; set; }
}
