namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlacın kesinlikle kullanılmaması gereken durum oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacKesinlikleKullanilmamaRequest
{
    public string IlacKodu { get; set; } = null!;
    public string? Aciklama { get; set; }
}
