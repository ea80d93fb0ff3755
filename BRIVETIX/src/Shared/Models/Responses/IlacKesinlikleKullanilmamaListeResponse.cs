namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlacın kesinlikle kullanılmaması gereken durum liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacKesinlikleKullanilmamaListeResponse
{
}
