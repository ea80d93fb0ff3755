namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Legacy senkronizasyon deneme (dry run) response'u
/// </summary>
public sealed class LegacySyncDryRunResponse
{
    public List<LegacySyncDryRunTabloItem> Tablolar { get; set; } = [];

    /// <summary>
    /// Aktarılacak bir tablo ve satır sayısı
    /// </summary>
    public sealed class LegacySyncDryRunTabloItem
    {
        public string Tablo { get; set; } = string.Empty;
        public int SatirSayisi { get; set; }
    }
}
