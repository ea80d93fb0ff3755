namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Reçete türü oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateReceteTurRequest
{
    public string Kod { get; set; } = null!;
    public string Ad { get; set; } = null!;
}
