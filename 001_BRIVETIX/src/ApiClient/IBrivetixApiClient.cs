using BRIVETIX.Shared.Models;

namespace BRIVETIX.ApiClient;

/// <summary>BRIVETIX uygulama API istemci abstraction.</summary>
public interface IBrivetixApiClient
{
    Task<ApiResponse<object>> CheckConnectionAsync(int firmaNo, CancellationToken cancellationToken = default);
    Task<ApiResponse<object>> TestRunAsync(CancellationToken cancellationToken = default);
}
