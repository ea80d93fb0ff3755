namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İstemci güncelleme kontrolü response'u
/// </summary>
public sealed class ClientGuncellemeKontrolResponse
{
    public bool GuncellemeVar { get; set; }

    /// <summary>
    /// Güncelleme yoksa null
    /// </summary>
    public int? GuncellemeNo { get; set; }
    public string? Surum { get; set; }
    public bool Zorunlu { get; set; }
    public string? Aciklama { get; set; }
}
