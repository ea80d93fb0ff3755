// Stand-in for the BRIVETIX back end: connection checks, sign-in, users, roles, permissions, dashboard.
using System.Text.Json.Nodes;
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models;

namespace BrivetixApi;

public sealed partial class StandIn
{
    private readonly Dictionary<string, int> _tokens = new();
    private readonly Dictionary<int, List<string>> _rolePermissions = new();
    private readonly Dictionary<int, List<JsonObject>> _userPermissions = new();

    private void MapAccounts()
    {
        // Users and role permissions are seeded from configuration into memory here, not read from
        // a database, so users, tokens and permission changes made through these routes last only
        // as long as this process runs.
        foreach (var user in _config.GetSection("Users").GetChildren())
            _store.Add("users", Obj(("username", user["Username"]), ("password", user["Password"]), ("adSoyad", user["AdSoyad"]),
                ("ePosta", user["EPosta"]), ("roleId", user.GetValue<int>("RoleId")), ("aktif", true)));
        foreach (var role in _config.GetSection("Roles").GetChildren())
            _rolePermissions[role.GetValue<int>("Id")] = role.GetSection("Permissions").Get<List<string>>() ?? [];

        // Connection checks.
        _app.MapGet(ApiRoutes.PingPath, () => Results.Ok());
        _app.MapGet("/api/office-application/status", () => Env(Obj(("durum", "Calisiyor"))));
        _app.MapGet("api/test", () => Env(Obj(("firmaSayisi", _store.All("firma").Count), ("kullaniciSayisi", _store.All("users").Count))));
        _app.MapPost("api/check-connection", async (HttpRequest r) =>
        {
            var firmaNo = Store.Int(await Body(r), "value");
            var firma = firmaNo is { } no ? _store.Get("firma", no) : null;
            return Env(Obj(("firmaNo", firmaNo), ("bagli", firma != null)), firma == null ? "Firma bulunamadı." : "Bağlantı başarılı.", firma != null);
        });

        // Sign-in and sign-out of the panel.
        _app.MapPost("/api/auth/login", async (HttpRequest r) =>
        {
            var body = await Body(r);
            var user = _store.All("users").FirstOrDefault(u => Store.Str(u, "username") == Store.Str(body, "username")
                                                              && Store.Str(u, "password") == Store.Str(body, "password") && Store.Bool(u, "aktif"));
            if (user == null)
                return Env(null, "Kullanıcı adı veya şifre hatalı.", false, 401);
            var token = Convert.ToHexString(Guid.NewGuid().ToByteArray());
            var id = Store.Int(user, "id")!.Value;
            lock (_tokens)
                _tokens[token] = id;
            _store.Add("panelGirisLog", Obj(("userId", id), ("olay", PanelGirisLogEventTypes.Login), ("tarih", DateTime.UtcNow)));
            return Env(Obj(("token", token), ("userId", id), ("username", Store.Str(user, "username")), ("adSoyad", Store.Str(user, "adSoyad")),
                ("permissions", EffectivePermissions(id))));
        });
        _app.MapGet(ApiRoutes.AuthValidatePath, (HttpRequest r) =>
            TokenUser(r) is { } id ? Env(Obj(("userId", id)), "Token geçerli.") : Env(null, "Token geçersiz.", false, 401));
        _app.MapPost(ApiRoutes.AuthLogoutPath, (HttpRequest r) =>
            Env(_store.Add("panelGirisLog", Obj(("userId", TokenUser(r)), ("olay", PanelGirisLogEventTypes.Logout), ("tarih", DateTime.UtcNow)))));

        // Dashboard summary.
        _app.MapGet(ApiRoutes.Dashboard, () => Env(Obj(
            ("firmaSayisi", _store.All("firma").Count), ("istemciSayisi", _store.All("istemci").Count),
            ("bayiSayisi", _store.All("bayi").Count), ("kullaniciSayisi", _store.All("users").Count),
            ("aktifLisansSayisi", _store.All("firmaLisans").Count(LisansAktif)))));

        // Users, roles and permissions.
        _app.MapGet("api/users", () => Env(Arr(_store.All("users").Select(PublicUser))));
        _app.MapGet("api/users/{id:int}", (int id) => _store.Get("users", id) is { } u ? Env(PublicUser(u)) : Missing("Kullanıcı"));
        _app.MapPost("api/users", async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (string.IsNullOrWhiteSpace(Store.Str(body, "username")))
                return Env(null, "Kullanıcı adı zorunludur.", false, 400);
            return Env(PublicUser(_store.Add("users", body)));
        });
        _app.MapPut("api/users/{id:int}", async (int id, HttpRequest r) =>
        {
            var body = await Body(r);
            if (string.IsNullOrEmpty(Store.Str(body, "password")))
                body.Remove("password");
            return _store.Update("users", id, body) is { } u ? Env(PublicUser(u)) : Missing("Kullanıcı");
        });
        _app.MapGet("api/users/permission-catalog", () => Env(Arr(_config.GetSection("PermissionCatalog").GetChildren()
            .Select(c => Obj(("key", c["Key"]), ("ad", c["Ad"]), ("grup", c["Grup"]), ("kind", c.GetValue<int>("Kind")))))));
        _app.MapGet("api/users/by-role/{roleId:int}", (int roleId) =>
            Env(_store.All("users").Where(u => Store.Int(u, "roleId") == roleId).Select(u => Store.Int(u, "id")).ToList()));
        _app.MapGet("api/users/{id:int}/permissions", (int id) => _store.Get("users", id) == null ? Missing("Kullanıcı")
            : Env(Obj(("userId", id), ("permissions", Arr(UserPermissions(id))))));
        _app.MapPut("api/users/{id:int}/permissions", async (int id, HttpRequest r) =>
        {
            if (_store.Get("users", id) == null)
                return Missing("Kullanıcı");
            var node = await BodyNode(r);
            var items = (node is JsonObject o ? o["permissions"] : node) as JsonArray ?? [];
            lock (_userPermissions)
                _userPermissions[id] = items.OfType<JsonObject>().Select(i => (JsonObject)i.DeepClone()).ToList();
            return Env(true);
        });
        _app.MapPost("api/users/{id:int}/copy-permissions", async (int id, HttpRequest r) =>
        {
            var body = await Body(r);
            var sourceId = Store.Int(body, "sourceUserId") ?? 0;
            if (_store.Get("users", id) == null || _store.Get("users", sourceId) == null)
                return Missing("Kullanıcı");
            var source = UserPermissions(sourceId).Select(p => (JsonObject)p.DeepClone()).ToList();
            var mode = Store.Str(body, "mode");
            lock (_userPermissions)
            {
                if (string.Equals(mode, "replace", StringComparison.OrdinalIgnoreCase))
                    _userPermissions[id] = source;
                else if (string.Equals(mode, "merge", StringComparison.OrdinalIgnoreCase))
                {
                    var target = _userPermissions.TryGetValue(id, out var list) ? list : _userPermissions[id] = [];
                    target.AddRange(source.Where(s => target.All(t => Store.Str(t, "permissionKey") != Store.Str(s, "permissionKey"))));
                }
                else
                    return Env(false, $"Bilinmeyen kopyalama türü: {mode}", false);
            }
            return Env(true);
        });
        _app.MapGet("api/roles", () => Env(Arr(_config.GetSection("Roles").GetChildren()
            .Select(c => Obj(("id", c.GetValue<int>("Id")), ("ad", c["Ad"]))))));
        _app.MapGet("api/roles/{id:int}/permissions", (int id) =>
            Env(Obj(("permissions", _rolePermissions.GetValueOrDefault(id) ?? []))));
        _app.MapPut("api/roles/{id:int}/permissions", async (int id, HttpRequest r) =>
        {
            var permissions = Strings(await BodyNode(r));
            lock (_rolePermissions)
                _rolePermissions[id] = permissions;
            return Env(true);
        });
        _app.MapGet(ApiRoutes.PermissionsMe, (HttpRequest r) =>
            TokenUser(r) is { } id ? Env(Obj(("permissions", EffectivePermissions(id)))) : Env(null, "Token geçersiz.", false, 401));
    }

    private int? TokenUser(HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        lock (_tokens)
            return header.StartsWith("Bearer ", StringComparison.Ordinal) && _tokens.TryGetValue(header[7..], out var id) ? id : null;
    }

    private static JsonObject PublicUser(JsonObject user)
    {
        var copy = (JsonObject)user.DeepClone();
        copy.Remove("password");
        return copy;
    }

    private List<JsonObject> UserPermissions(int userId)
    {
        lock (_userPermissions)
            return _userPermissions.TryGetValue(userId, out var list) ? list.ToList() : [];
    }

    /// <summary>The role's permissions, plus those granted to the user, less those denied to the user.</summary>
    private List<string> EffectivePermissions(int userId)
    {
        var roleId = Store.Int(_store.Get("users", userId), "roleId") ?? 0;
        var keys = new HashSet<string>(_rolePermissions.GetValueOrDefault(roleId) ?? []);
        foreach (var item in UserPermissions(userId))
        {
            var key = Store.Str(item, "permissionKey");
            if (key == null)
                continue;
            if (Store.Bool(item, "granted"))
                keys.Add(key);
            else
                keys.Remove(key);
        }
        return keys.Order().ToList();
    }

    private static bool LisansAktif(JsonObject lisans) =>
        Store.Bool(lisans, "aktif") && DateTime.TryParse(Store.Str(lisans, "bitisTarihi"), out var bitis) && bitis >= DateTime.Today;
}
