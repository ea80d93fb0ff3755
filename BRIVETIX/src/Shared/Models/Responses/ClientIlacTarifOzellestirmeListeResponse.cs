namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client ilaç tarif özelleştirmeleri liste response'u
/// </summary>
public sealed class ClientIlacTarifOzellestirmeListeResponse
{
    public List<ClientIlacTarifOzellestirmeResponse> Kayitlar { get; set; } = [];
}
