namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// YeniDoganKullanimTurKodu oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateYeniDoganKullanimTurRequest
{
}
