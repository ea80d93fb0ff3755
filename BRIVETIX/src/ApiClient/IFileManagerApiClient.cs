using System.Collections.Generic;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.AspNetCore.Http;

namespace BRIVETIX.ApiClient;

/// <summary>Dosya Yöneticisi uzaktan API istemcisi.</summary>
public interface IFileManagerApiClient
{
    Task<ApiResponse<IReadOnlyList<FileManagerScopeItemResponse>>> GetScopesAsync(
        CancellationToken cancellationToken = default);

    Task<ApiResponse<FileManagerBrowseResponse>> BrowseAsync(
        FileManagerBrowseRequest request,
        CancellationToken cancellationToken = default);

    Task<ApiResponse<FileManagerUploadResponse>> UploadAsync(
        string scope,
        string? path,
        IReadOnlyList<IFormFile> files,
        string? allowedExtensions,
        CancellationToken cancellationToken = default);

    Task<ApiResponse<bool>> MkdirAsync(FileManagerMkdirRequest request, CancellationToken cancellationToken = default);

    Task<ApiResponse<bool>> RenameAsync(FileManagerRenameRequest request, CancellationToken cancellationToken = default);

    Task<ApiResponse<int>> DeleteAsync(FileManagerDeleteRequest request, CancellationToken cancellationToken = default);

    Task<ApiResponse<bool>> MoveAsync(FileManagerMoveRequest request, CancellationToken cancellationToken = default);
}
