namespace BRIVETIX.Shared.Models;

/// <summary>İşlem sonucu: başarı, mesaj ve hata metni.</summary>
public class OperationResult<T>
{
    public bool Success { get; set; }
    public string? Message { get; set; }
    public string? ErrorMessage { get; set; }
}
