namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Ürün türü liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class UrunTurListeResponse
{
}
