namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Kurulum için mevcut sürümler response'u
/// </summary>
public sealed class KurulumSurumListResponse
{
    public List<KurulumSurumItem> Surumler { get; set; } = [];

    /// <summary>
    /// Tek bir kurulum sürümü
    /// </summary>
    public sealed class KurulumSurumItem
    {
        public int GuncellemeNo { get; set; }
        public string Surum { get; set; } = null!;
        public string Kanal { get; set; } = null!;
        public string Platform { get; set; } = null!;
        public string Arch { get; set; } = null!;
    }
}
