namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client ilaç tarif özelleştirmeleri toplu silme response'u
/// </summary>
public sealed class ClientIlacTarifOzellestirmeTopluSilResponse
{
    public int SilinenSayisi { get; set; }
}
