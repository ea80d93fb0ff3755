namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// RafOmru oluşturma/güncelleme request'i
/// </summary>
public sealed class CreateRafOmruRequest
{
}
