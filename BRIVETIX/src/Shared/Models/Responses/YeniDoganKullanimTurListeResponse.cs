namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// YeniDoganKullanimTurKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class YeniDoganKullanimTurListeResponse
{
}
