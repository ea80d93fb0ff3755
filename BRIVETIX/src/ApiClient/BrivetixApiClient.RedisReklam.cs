/*
 * Builds HTTP requests for a Redis key list, the Reklamlar list and detail, and a role's
 * permissions, and sends each through this partial client's shared SendAsync helper. Each method
 * builds its path from Routes.StringTable fragments and passes the response to
 * ReadApiResponseAsync, which turns it into an ApiResponse of the matching type. The cancellation
 * token goes to both calls.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<RedisKeyListeResponse>> GetRedisKeyListeAsync(
        int page,
        int pageSize,
        bool includeTotal = false,
        string? pattern = null,
        CancellationToken cancellationToken = default)
    {
        // page and pageSize go into the query unchecked; includeTotal picks one of two fragments,
        // so page 2, pageSize 50 gives the fragments with 2 and 50 between them.
        var query = $"{Routes.StringTable.CachedString186()}{page}{Routes.StringTable.CachedString187()}{pageSize}{Routes.StringTable.CachedString188()}{(includeTotal ? Routes.StringTable.CachedString190() : Routes.StringTable.CachedString189())}";
        // A null, empty or whitespace-only pattern adds nothing to the query.
        if (!string.IsNullOrWhiteSpace(pattern))
        {
            // Escaping keeps characters such as '&' or spaces in the pattern from splitting the
            // query string.
            query += Routes.StringTable.CachedString191() + Uri.EscapeDataString(pattern);
        }

        var resp = await SendAsync(HttpMethod.Get, Routes.StringTable.CachedString192() + query, cancellationToken);
        return await ReadApiResponseAsync<RedisKeyListeResponse>(resp, cancellationToken);
    }

    public async Task<ApiResponse<ReklamlarListeResponse>> ReklamlarListeAsync(ReklamlarListeRequest? request = null, CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default-constructed one, so a serialized body is always
        // sent.
        var body = new StringContent(JsonSerializer.Serialize(request ?? new ReklamlarListeRequest()), Encoding.UTF8, Routes.StringTable.CachedString19());
        var resp = await SendAsync(HttpMethod.Post, Routes.StringTable.CachedString193(), cancellationToken, body);
        return await ReadApiResponseAsync<ReklamlarListeResponse>(resp, cancellationToken);
    }

    public async Task<ApiResponse<ReklamlarDetailResponse>> ReklamlarDetailAsync(int id, CancellationToken cancellationToken = default)
    {
        // The id is appended to the path without any range check.
        var resp = await SendAsync(HttpMethod.Get, $"{Routes.StringTable.CachedString100()}{id}", cancellationToken);
        return await ReadApiResponseAsync<ReklamlarDetailResponse>(resp, cancellationToken);
    }

    public async Task<ApiResponse<PermissionsResponse>> GetPermissionsForRoleAsync(int roleId, CancellationToken cancellationToken = default)
    {
        var resp = await SendAsync(HttpMethod.Get, $"{Routes.StringTable.CachedString194()}{roleId}{Routes.StringTable.CachedString195()}", cancellationToken);
        return await ReadApiResponseAsync<PermissionsResponse>(resp, cancellationToken);
    }
}
