namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// YaslilardaKullanimTurKodu liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class YaslilardaKullanimTurListeResponse
{
}
