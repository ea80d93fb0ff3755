namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Manuel Vademecum gönderimini başlatma / durum sorgulama request'i
/// </summary>
public sealed class FirmaManuelVademecumRequest
{
    public int FirmaNo { get; set; }
}
