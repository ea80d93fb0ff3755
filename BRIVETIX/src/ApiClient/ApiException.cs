/*
 * Carries the HTTP status and the server reply of a failed call alongside the message.
 */
namespace BRIVETIX.ApiClient;

/// <summary>Başarısız HTTP yanıtı: durum kodu ve sunucunun yanıtı ile.</summary>
public class ApiException : Exception
{
    public int StatusCode { get; }
    public object? Response { get; }
    public string? ResponseText { get; }

    public ApiException(string message, int statusCode, object? response) : base(message)
    {
        StatusCode = statusCode;
        Response = response;
    }

    /// <summary>
    /// Chains to the other constructor, so only this overload fills ResponseText; its parameter
    /// order differs from the other one.
    /// </summary>
    public ApiException(int statusCode, string? responseText, object? response, string message)
        : this(message, statusCode, response)
    {
        ResponseText = responseText;
    }
}
