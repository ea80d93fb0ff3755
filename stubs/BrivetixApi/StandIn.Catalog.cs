// Stand-in for the BRIVETIX back end: general settings, cache, drugs and drug reference tables.
using System.Diagnostics;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using BRIVETIX.ApiClient;
using BRIVETIX.ApiClient.Constants;

namespace BrivetixApi;

public sealed partial class StandIn
{
    private void MapCatalog()
    {
        // General settings (seeded from the settings file) and the cache server's state.
        foreach (var ayar in _config.GetSection("GenelAyarlar").GetChildren())
            _store.Add("genelAyar", Obj(("sistemAdi", ayar["SistemAdi"]), ("deger", ayar["Deger"]), ("tur", ayar.GetValue<int>("Tur")), ("kategori", ayar["Kategori"])));
        _app.MapGet("api/v1/Ayarlar/genel/liste", () => Flat(Obj(("ayarlar", Arr(_store.All("genelAyar"))))));
        _app.MapPut("api/v1/Ayarlar/{id:int}", async (int id, HttpRequest r) =>
            _store.Update("genelAyar", id, Obj(("deger", Store.Str(await Body(r), "deger")))) != null ? Env(true) : Missing("Ayar"));
        _app.MapGet("api/v1/Ayarlar/redis-durum", () => Flat(CacheDurum(null)));
        _app.MapPost("api/v1/Ayarlar/redis-test", () => CacheTest());
        _app.MapPost("api/v1/Ayarlar/redis-yeniden-baglan", () => CacheTest());

        // Cache keys.
        _app.MapGet("/api/redis/keys", (string? pattern, int? page, int? pageSize, bool? includeTotal) =>
        {
            // Every key is reported as type "string" with no remaining lifetime, whereas Redis
            // itself keeps a type and an expiry for each key.
            var keys = CacheKeys(pattern).Select(k => Obj(("key", k), ("tur", "string"), ("ttlSaniye", null)));
            var result = Store.Page(keys, Obj(("page", page), ("pageSize", pageSize ?? 25)));
            if (includeTotal != true)
                result.Remove("totalCount");
            return Env(result);
        });
        _app.MapGet("/api/redis/keys/{key}", (string key) =>
        {
            lock (_store.Gate)
                return _store.Cache.TryGetValue(key, out var value) ? Env(Obj(("key", key), ("tur", "string"), ("deger", value), ("ttlSaniye", null))) : Missing("Anahtar");
        });
        _app.MapDelete("/api/redis/keys/{key}", (string key) =>
        {
            lock (_store.Gate)
                return _store.Cache.Remove(key) ? Env(true) : Missing("Anahtar");
        });
        _app.MapPost("/api/redis/pattern-sil", async (HttpRequest r) => Env(CacheSil(CacheKeys(Store.Str(await Body(r), "pattern")))));
        _app.MapPost("/api/redis/temizle", () => Env(CacheSil(CacheKeys(_store.CachePrefix + "*"))));
        _app.MapPost("/api/redis/temizle-tum", () => Env(CacheSil(CacheKeys("*"))));
        _app.MapPost("/api/redis/durum", async (HttpRequest r) => Env(CacheDurum(Store.Str(await Body(r), "prefix"))));

        // Drugs.
        MapApiCrud($"{ApiClientConstants.BaseUrl}/ilaclisteleri", "ilac");

        // Drug recommendations to firms.
        const string tavsiye = "/api/ilacfirmatavsiyeleri";
        MapApiCrud(tavsiye, "ilacFirmaTavsiye");
        _app.MapPost($"{ApiClientConstants.BaseUrl}/IlacFirmaTavsiye/Liste", async (HttpRequest r) => Env(Store.Page(_store.All("ilacFirmaTavsiye"), await Body(r))));
        _app.MapPost($"{tavsiye}/toplu-sil", async (HttpRequest r) => Env(Ints((await Body(r))["ids"]).Count(id => _store.Remove("ilacFirmaTavsiye", id))));
        _app.MapPost($"{tavsiye}/secim-ids", async (HttpRequest r) =>
            Env(Store.Filter(_store.All("ilacFirmaTavsiye"), await Body(r)).Select(t => Store.Int(t, "id")).ToList()));

        // Drug reference tables: one POST route lists (a body with paging) or creates (a record).
        foreach (var table in new[]
                 {
                     ApiEndpoints.Atc.Base, ApiEndpoints.CocuklardaKullanimTur.Base, ApiEndpoints.DozajTur.Base, ApiEndpoints.DozAsim.Base,
                     ApiEndpoints.DozUnutum.Base, ApiEndpoints.EmzirenKullanimTur.Base, ApiEndpoints.FarmasotikSekil.Base,
                     ApiEndpoints.GebelikKullanimTur.Base, ApiEndpoints.Hazirlama.Base, ApiEndpoints.KullanimTur.Base,
                     ApiEndpoints.MakinaArac.Base, BrivetixApiRoutes.BrivetixIlaclar.IlacYanEtki,
                 })
        {
            var collection = table[(table.LastIndexOf('/') + 1)..];
            _app.MapPost(table, async (HttpRequest r) =>
            {
                var body = await Body(r);
                return body.ContainsKey("currentPage") ? Env(Store.Page(_store.All(collection), body)) : Env(_store.Add(collection, body));
            });
            _app.MapGet($"{table}/{{id:int}}", (int id) => Found(_store.Get(collection, id)));
            MapUpdateDelete(table, collection);
        }
        // RafOmru is only listed; IlacUyariOnlem is created, updated and deleted, its list and detail calls being hidden.
        _app.MapPost(ApiEndpoints.RafOmru.Base, async (HttpRequest r) => Env(Store.Page(_store.All("RafOmru"), await Body(r))));
        _app.MapPost(BrivetixApiRoutes.Brivetix.IlacUyariOnlem, async (HttpRequest r) => Env(_store.Add("IlacUyariOnlem", await Body(r))));
        MapUpdateDelete(BrivetixApiRoutes.Brivetix.IlacUyariOnlem, "IlacUyariOnlem");
    }

    private void MapUpdateDelete(string table, string collection)
    {
        _app.MapPut($"{table}/{{id:int}}", async (int id, HttpRequest r) => _store.Update(collection, id, await Body(r)) != null ? Env(true) : Missing());
        _app.MapDelete($"{table}/{{id:int}}", (int id) => _store.Remove(collection, id) ? Env(true) : Missing());
    }

    /// <summary>Routes under one base: POST <c>/ara</c> lists, GET/PUT/DELETE <c>/{id}</c>, POST creates.</summary>
    private void MapApiCrud(string basePath, string collection, bool updateReturnsRecord = false, Action<JsonObject>? onCreate = null)
    {
        _app.MapPost($"{basePath}/ara", async (HttpRequest r) => Env(Store.Page(_store.All(collection), await Body(r))));
        _app.MapGet($"{basePath}/{{id:int}}", (int id) => Found(_store.Get(collection, id)));
        _app.MapPost(basePath, async (HttpRequest r) =>
        {
            var body = await Body(r);
            onCreate?.Invoke(body);
            return Env(_store.Add(collection, body));
        });
        _app.MapPut($"{basePath}/{{id:int}}", async (int id, HttpRequest r) =>
            _store.Update(collection, id, await Body(r)) is { } record ? Env(updateReturnsRecord ? record : true) : Missing());
        _app.MapDelete($"{basePath}/{{id:int}}", (int id) => _store.Remove(collection, id) ? Env(true) : Missing());
    }

    /// <summary>Keys that match a pattern where <c>*</c> stands for any text; no pattern matches every key.</summary>
    private List<string> CacheKeys(string? pattern)
    {
        // Only * is turned into a wildcard here; Redis match patterns also give meaning to ?,
        // [...] and backslash escapes, which this stub matches literally.
        var regex = new Regex("^" + Regex.Escape(string.IsNullOrEmpty(pattern) ? "*" : pattern).Replace("\\*", ".*") + "$");
        lock (_store.Gate)
            return _store.Cache.Keys.Where(k => regex.IsMatch(k)).Order().ToList();
    }

    private JsonObject CacheSil(List<string> keys)
    {
        lock (_store.Gate)
            return Obj(("silinenSayisi", keys.Count(k => _store.Cache.Remove(k))));
    }

    private JsonObject CacheDurum(string? prefix) =>
        Obj(("bagli", true), ("keySayisi", CacheKeys((prefix ?? "") + "*").Count), ("prefix", prefix ?? _store.CachePrefix));

    /// <summary>
    /// Times a count of in-memory keys rather than a round trip to a Redis server, so the reported
    /// milliseconds are not a network latency.
    /// </summary>
    private IResult CacheTest()
    {
        var watch = Stopwatch.StartNew();
        var count = CacheKeys("*").Count;
        return Flat(Obj(("sureMs", watch.ElapsedMilliseconds), ("keySayisi", count)), $"Önbellek sunucusunda {count} anahtar var.");
    }
}
