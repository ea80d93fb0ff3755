namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// İlaç uyarı ve önlem liste response'u
/// Sadece liste görünümü için gerekli alanları içerir
/// </summary>
public sealed class IlacUyariOnlemListeResponse
{
}
