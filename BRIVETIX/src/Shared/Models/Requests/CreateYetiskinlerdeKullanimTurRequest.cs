namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YetiskinlerdeKullanimTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateYetiskinlerdeKullanimTurRequest
{
}
