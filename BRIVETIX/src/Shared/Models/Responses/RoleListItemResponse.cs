namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Rol listesi elemanı
/// </summary>
public sealed class RoleListItemResponse
{
    public int Id { get; set; }
    public string Ad { get; set; } = null!;
}
