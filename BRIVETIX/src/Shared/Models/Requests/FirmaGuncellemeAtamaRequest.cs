namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Bir güncellemeyi firmalara atama request'i
/// </summary>
public sealed class FirmaGuncellemeAtamaRequest
{
    /// <summary>
    /// Atanacak güncellemenin Id'si
    /// </summary>
    public int GuncellemeNo { get; set; }

    /// <summary>
    /// Güncellemenin atanacağı firmaların Id'leri
    /// </summary>
    public List<int> FirmaNoListesi { get; set; } = [];
}
