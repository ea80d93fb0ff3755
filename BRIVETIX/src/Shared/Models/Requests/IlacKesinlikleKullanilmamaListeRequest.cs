namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlacın kesinlikle kullanılmaması gereken durum liste için pagination request
/// </summary>
public sealed class IlacKesinlikleKullanilmamaListeRequest
{
}
