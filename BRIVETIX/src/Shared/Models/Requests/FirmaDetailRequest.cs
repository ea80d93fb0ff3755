namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Firma detay / silme request'i (firma Id'si)
/// </summary>
public sealed class FirmaDetailRequest
{
    public int Id { get; set; }
}
