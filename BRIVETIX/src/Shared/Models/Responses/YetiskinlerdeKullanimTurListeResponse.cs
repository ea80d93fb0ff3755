namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// YetiskinlerdeKullanimTurKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class YetiskinlerdeKullanimTurListeResponse
{
}
