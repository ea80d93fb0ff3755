/*
 * Redis status report with its own Basarili and Mesaj, a Bagli flag, a KeySayisi count and an
 * optional Prefix.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Redis durum response'u
/// </summary>
public sealed class RedisDurumResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }
    public bool Bagli { get; set; }
    public int KeySayisi { get; set; }
    public string? Prefix { get; set; }
}
