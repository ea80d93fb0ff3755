namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Firma ayarlarını getirme request'i
/// </summary>
public sealed class FirmaAyarRequest
{
    public int FirmaNo { get; set; }
}
