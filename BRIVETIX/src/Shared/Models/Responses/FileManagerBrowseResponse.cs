namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Dosya yöneticisi klasör içeriği response'u
/// </summary>
public sealed class FileManagerBrowseResponse
{
    public string Scope { get; set; } = string.Empty;
    public string? Path { get; set; }
    public List<FileManagerItem> Items { get; set; } = [];

    /// <summary>
    /// Klasördeki bir dosya veya alt klasör
    /// </summary>
    public sealed class FileManagerItem
    {
        public string Ad { get; set; } = string.Empty;
        public string Path { get; set; } = string.Empty;
        public bool KlasorMu { get; set; }
        public long Boyut { get; set; }
        public DateTime? DegistirmeTarihi { get; set; }
    }
}
