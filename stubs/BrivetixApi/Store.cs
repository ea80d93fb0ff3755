// Stand-in for the BRIVETIX back end: the in-memory store of JSON records and the cache map.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace BrivetixApi;

/// <summary>
/// Records per collection, each a JSON object with an <c>id</c> given on create. Every write also puts
/// the record into the cache map under <c>{prefix}{collection}:{id}</c>, the way the real back end
/// caches what it stores, so the cache routes have keys to list, read and clear.
/// </summary>
public sealed class Store
{
    private readonly Dictionary<string, List<JsonObject>> _collections = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, int> _nextIds = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> Cache = new();
    public readonly object Gate = new();
    public string CachePrefix { get; }

    public Store(string cachePrefix) => CachePrefix = cachePrefix;

    /// <summary>A snapshot of the collection's records.</summary>
    public List<JsonObject> All(string collection)
    {
        lock (Gate)
            return Live(collection).ToList();
    }

    private List<JsonObject> Live(string collection)
    {
        if (!_collections.TryGetValue(collection, out var list))
            _collections[collection] = list = new List<JsonObject>();
        return list;
    }

    public JsonObject Add(string collection, JsonObject record, string? idAlias = null)
    {
        lock (Gate)
        {
            var id = _nextIds[collection] = _nextIds.GetValueOrDefault(collection) + 1;
            record["id"] = id;
            if (idAlias != null)
                record[idAlias] = id;
            Live(collection).Add(record);
            Touch(collection, record);
            return record;
        }
    }

    public JsonObject? Get(string collection, int id)
    {
        lock (Gate)
            return Live(collection).FirstOrDefault(r => Int(r, "id") == id);
    }

    /// <summary>Merges the given fields into the record; <c>id</c> stays.</summary>
    public JsonObject? Update(string collection, int id, JsonObject fields)
    {
        lock (Gate)
        {
            var record = Get(collection, id);
            if (record == null)
                return null;
            foreach (var (key, value) in fields)
                if (key != "id")
                    record[key] = value?.DeepClone();
            Touch(collection, record);
            return record;
        }
    }

    public bool Remove(string collection, int id)
    {
        lock (Gate)
        {
            var record = Get(collection, id);
            if (record == null)
                return false;
            Live(collection).Remove(record);
            Cache.Remove($"{CachePrefix}{collection}:{id}");
            return true;
        }
    }

    private void Touch(string collection, JsonObject record) =>
        Cache[$"{CachePrefix}{collection}:{Int(record, "id")}"] = record.ToJsonString(CacheJson);

    private static readonly JsonSerializerOptions CacheJson = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static int? Int(JsonObject? o, string key) => o?[key] switch
    {
        JsonValue v when v.GetValueKind() == JsonValueKind.Number => v.GetValue<int>(),
        JsonValue v when int.TryParse(v.ToString(), out var i) => i,
        _ => null,
    };

    public static string? Str(JsonObject? o, string key) => o?[key] is JsonValue v ? v.ToString() : null;

    public static bool Bool(JsonObject? o, string key) => o?[key] is JsonValue v && v.GetValueKind() == JsonValueKind.True;

    /// <summary>
    /// Filters and pages rows as a list request asks: <c>search</c> matches any text field, every other
    /// filled scalar field the rows also have must be equal, and <c>currentPage</c>/<c>page</c> with
    /// <c>pageSize</c> pick the page.
    /// </summary>
    public static JsonObject Page(IEnumerable<JsonObject> rows, JsonObject? request)
    {
        request ??= new JsonObject();
        var matched = Filter(rows, request);
        var page = Math.Max(1, Int(request, "currentPage") ?? Int(request, "page") ?? 1);
        var size = Math.Max(1, Int(request, "pageSize") ?? 10);
        var totalPages = (matched.Count + size - 1) / size;
        return new JsonObject
        {
            ["items"] = new JsonArray(matched.Skip((page - 1) * size).Take(size).Select(r => r.DeepClone()).ToArray()),
            ["totalCount"] = matched.Count,
            ["currentPage"] = page,
            ["pageSize"] = size,
            ["totalPages"] = totalPages,
            ["hasNextPage"] = page < totalPages,
            ["hasPreviousPage"] = page > 1,
        };
    }

    public static List<JsonObject> Filter(IEnumerable<JsonObject> rows, JsonObject request)
    {
        var search = Str(request, "search");
        var paging = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "search", "currentPage", "page", "pageSize", "sortBy" };
        var filters = request.Where(p => !paging.Contains(p.Key) && p.Value is JsonValue && p.Value.ToString() != "").ToList();
        return rows.Where(r =>
                (string.IsNullOrWhiteSpace(search) || r.Any(p => p.Value is JsonValue v && v.ToString().Contains(search, StringComparison.OrdinalIgnoreCase)))
                && filters.All(f => !r.ContainsKey(f.Key) || string.Equals(r[f.Key]?.ToString(), f.Value!.ToString(), StringComparison.OrdinalIgnoreCase)))
            .ToList();
    }
}
