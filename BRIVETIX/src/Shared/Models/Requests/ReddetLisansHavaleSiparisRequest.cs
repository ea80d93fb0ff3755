namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Lisans havale siparişini reddetme request'i
/// </summary>
public sealed class ReddetLisansHavaleSiparisRequest
{
    /// <summary>
    /// Reddetme nedeni
    /// </summary>
    public string Neden { get; set; } = null!;
}
