namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Redis bağlantı testi response'u
/// </summary>
public sealed class RedisBaglantiTestResponse
{
    public bool Basarili { get; set; }
    public string? Mesaj { get; set; }

    /// <summary>
    /// Test süresi (milisaniye)
    /// </summary>
    public long SureMs { get; set; }
}
