namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Manuel Vademecum firma reçeteleri response'u
/// </summary>
public sealed class FirmaManuelVademecumRecetelerResponse
{
    public int FirmaNo { get; set; }
    public List<FirmaManuelVademecumReceteItem> Receteler { get; set; } = [];

    /// <summary>
    /// Firmanın bir reçetesi ve gönderim bilgisi
    /// </summary>
    public sealed class FirmaManuelVademecumReceteItem
    {
        public int ReceteNo { get; set; }
        public string? EReceteNumara { get; set; }
        public DateTime Tarih { get; set; }
        public bool Gonderildi { get; set; }
    }
}
