namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Reçete paneli filtre seçeneği (il, firma veya şube)
/// </summary>
public sealed class RecetePanelFiltreItemResponse
{
    public int Id { get; set; }
    public string Ad { get; set; } = string.Empty;
}
