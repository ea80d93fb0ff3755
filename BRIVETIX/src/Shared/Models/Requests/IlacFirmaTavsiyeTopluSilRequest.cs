namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç firma tavsiyesi toplu silme request'i
/// </summary>
public sealed class IlacFirmaTavsiyeTopluSilRequest
{
    public List<int> Ids { get; set; } = [];
}
