namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Manuel Vademecum firma reçeteleri request'i
/// </summary>
public sealed class FirmaManuelVademecumRecetelerRequest
{
    public int FirmaNo { get; set; }
}
