namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç kullanım amacı liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacKullanimAmacListeResponse
{
}
