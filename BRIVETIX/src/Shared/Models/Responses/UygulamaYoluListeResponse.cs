namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Uygulama yolu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class UygulamaYoluListeResponse
{
}
