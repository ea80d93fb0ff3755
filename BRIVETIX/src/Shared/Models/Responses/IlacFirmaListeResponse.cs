namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç firması liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacFirmaListeResponse
{
}
