namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Dosya yöneticisi yükleme response'u
/// </summary>
public sealed class FileManagerUploadResponse
{
    public int YuklenenSayisi { get; set; }
    public List<string> Dosyalar { get; set; } = [];
    public List<string> Reddedilenler { get; set; } = [];
}
