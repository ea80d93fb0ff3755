namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// İlaç saklama koşulları oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateIlacSaklamaKosullariRequest
{
}
