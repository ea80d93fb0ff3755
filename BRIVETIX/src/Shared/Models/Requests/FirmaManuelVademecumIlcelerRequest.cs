namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Manuel Vademecum ilçe listesi request'i
/// </summary>
public sealed class FirmaManuelVademecumIlcelerRequest
{
    public int IlNo { get; set; }
}
