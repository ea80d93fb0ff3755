using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.AspNetCore.Http;

namespace BRIVETIX.ApiClient;

/// <summary>Dosya Yöneticisi API istemcisi (HttpClient üzerinden).</summary>
public class FileManagerApiClient : IFileManagerApiClient
{
    private readonly HttpClient _http;

    public FileManagerApiClient(HttpClient http)
    {
        _http = http;
    }

    public Task<ApiResponse<IReadOnlyList<FileManagerScopeItemResponse>>> GetScopesAsync(
        CancellationToken cancellationToken = default)
        => SendAsync<IReadOnlyList<FileManagerScopeItemResponse>>(
            HttpMethod.Get,
            "api/file-manager/scopes",
            null,
            cancellationToken);

    public Task<ApiResponse<FileManagerBrowseResponse>> BrowseAsync(
        FileManagerBrowseRequest request,
        CancellationToken cancellationToken = default)
        => SendAsync<FileManagerBrowseResponse>(
            HttpMethod.Post,
            "api/file-manager/browse",
            request,
            cancellationToken);

    public async Task<ApiResponse<FileManagerUploadResponse>> UploadAsync(
        string scope,
        string? path,
        IReadOnlyList<IFormFile> files,
        string? allowedExtensions,
        CancellationToken cancellationToken = default)
    {
        using var form = new MultipartFormDataContent();
        if (!string.IsNullOrEmpty(scope))
            form.Add(new StringContent(scope), "scope");
        if (!string.IsNullOrEmpty(path))
            form.Add(new StringContent(path), "path");
        if (!string.IsNullOrEmpty(allowedExtensions))
            form.Add(new StringContent(allowedExtensions), "allowedExtensions");

        foreach (var file in files)
        {
            if (file == null || file.Length == 0)
                continue;
            var fileContent = new StreamContent(file.OpenReadStream());
            fileContent.Headers.ContentType = new MediaTypeHeaderValue(file.ContentType ?? "application/octet-stream");
            form.Add(fileContent, "files", file.FileName);
        }

        return await SendAsync<FileManagerUploadResponse>(
            HttpMethod.Post,
            "api/file-manager/upload",
            form,
            cancellationToken);
    }

    public Task<ApiResponse<bool>> MkdirAsync(FileManagerMkdirRequest request, CancellationToken cancellationToken = default)
        => SendAsync<bool>(HttpMethod.Post, "api/file-manager/mkdir", request, cancellationToken);

    public Task<ApiResponse<bool>> RenameAsync(FileManagerRenameRequest request, CancellationToken cancellationToken = default)
        => SendAsync<bool>(HttpMethod.Post, "api/file-manager/rename", request, cancellationToken);

    public Task<ApiResponse<int>> DeleteAsync(FileManagerDeleteRequest request, CancellationToken cancellationToken = default)
        => SendAsync<int>(HttpMethod.Post, "api/file-manager/delete", request, cancellationToken);

    public Task<ApiResponse<bool>> MoveAsync(FileManagerMoveRequest request, CancellationToken cancellationToken = default)
        => SendAsync<bool>(HttpMethod.Post, "api/file-manager/move", request, cancellationToken);

    private Task<ApiResponse<T>> SendAsync<T>(
        HttpMethod method,
        string path,
        object? body,
        CancellationToken cancellationToken)
    {
        HttpContent? content = null;
        if (body != null)
            content = new StringContent(JsonSerializer.Serialize(body, JsonOptions), Encoding.UTF8, "application/json");
        return SendAsync<T>(method, path, content, cancellationToken);
    }

    private async Task<ApiResponse<T>> SendAsync<T>(
        HttpMethod method,
        string path,
        HttpContent? content,
        CancellationToken cancellationToken)
    {
        using var request = new HttpRequestMessage(method, path);
        request.Content = content;
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

        using var response = await _http.SendAsync(request, cancellationToken);
        var json = await response.Content.ReadAsStringAsync(cancellationToken);
        if (string.IsNullOrWhiteSpace(json))
        {
            return new ApiResponse<T>
            {
                Success = false,
                Message = $"Sunucu boş yanıt döndü (HTTP {(int)response.StatusCode})."
            };
        }

        try
        {
            return JsonSerializer.Deserialize<ApiResponse<T>>(json, JsonOptions)
                   ?? new ApiResponse<T> { Success = false, Message = "Yanıt ayrıştırılamadı." };
        }
        catch (JsonException) when (!response.IsSuccessStatusCode)
        {
            // An error page that is not JSON, e.g. from a proxy, becomes a failed response.
            return new ApiResponse<T> { Success = false, Message = $"Sunucu hata döndü (HTTP {(int)response.StatusCode})." };
        }
    }

    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
    };
}
