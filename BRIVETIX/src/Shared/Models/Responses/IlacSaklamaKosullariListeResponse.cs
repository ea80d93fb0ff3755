namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç saklama koşulları liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacSaklamaKosullariListeResponse
{
}
