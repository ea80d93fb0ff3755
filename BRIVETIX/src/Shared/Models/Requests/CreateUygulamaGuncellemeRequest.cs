namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Uygulama güncelleme paketi oluşturma / güncelleme request'i
/// Dosya ayrıca yüklenir
/// </summary>
public sealed class CreateUygulamaGuncellemeRequest
{
    public string Surum { get; set; } = null!;
    public string Kanal { get; set; } = null!;
    public string Platform { get; set; } = null!;
    public string Arch { get; set; } = null!;
    public string? Aciklama { get; set; }
    public bool Zorunlu { get; set; }
    public bool Aktif { get; set; }
}
