namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Reçete türü liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class ReceteTurListeResponse
{
}
