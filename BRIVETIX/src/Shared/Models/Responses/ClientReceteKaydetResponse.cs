namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client reçete kaydetme response'u
/// </summary>
public sealed class ClientReceteKaydetResponse
{
    public int ReceteNo { get; set; }
}
