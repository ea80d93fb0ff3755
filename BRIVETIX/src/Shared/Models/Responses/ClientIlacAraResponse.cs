namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client ilaç arama response'u
/// </summary>
public sealed class ClientIlacAraResponse
{
    public List<ClientIlacAraItem> Ilaclar { get; set; } = [];

    /// <summary>
    /// Arama sonucundaki bir ilaç
    /// </summary>
    public sealed class ClientIlacAraItem
    {
        public int Id { get; set; }
        public string Barkod { get; set; } = string.Empty;
        public string IlacAdi { get; set; } = string.Empty;
        public string? AtcKodu { get; set; }
    }
}
