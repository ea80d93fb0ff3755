/*
 * Generic result envelope that callers build through Ok or Error, which set Success and stamp
 * Timestamp with the current UTC time.
 */
namespace BRIVETIX.Shared.Models;

/// <summary>
/// API yanıt zarfı: <c>success</c>, <c>message</c>, <c>data</c>, <c>timestamp</c>.
/// </summary>
public class ApiResponse<T>
{
    public bool Success { get; set; }
    public string? Message { get; set; }
    public T? Data { get; set; }
    public string? Errors { get; set; }
    public DateTime Timestamp { get; set; }
    public OperationResult<T>? OperationResult { get; set; }

    public static ApiResponse<T> Ok(T data, string? message = null) =>
        new() { Success = true, Data = data, Message = message, Timestamp = DateTime.UtcNow };

    /// <summary>
    /// Data stays at its default value, which is null for reference types, so a failed envelope
    /// carries only Message; Errors and OperationResult are left null by both factories.
    /// </summary>
    public static ApiResponse<T> Error(string message) =>
        new() { Success = false, Message = message, Timestamp = DateTime.UtcNow };
}
