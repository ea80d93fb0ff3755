namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Client profil fotoğrafı yükleme response'u
/// </summary>
public sealed class ClientProfilFotoUploadResponse
{
    public string? ProfilFotoUrl { get; set; }
    public long Boyut { get; set; }
}
