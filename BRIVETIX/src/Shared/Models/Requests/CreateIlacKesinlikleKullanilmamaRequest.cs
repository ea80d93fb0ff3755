namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlacın kesinlikle kullanılmaması gereken durum oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacKesinlikleKullanilmamaRequest
{
}
