// Stand-in for the BRIVETIX back end: the file manager on real folders. Each scope named in the
// FileManager settings is a folder under FileManager:Root; paths may not leave their scope.
using System.Text.Json.Nodes;

namespace BrivetixApi;

public sealed partial class StandIn
{
    private void MapFiles()
    {
        const string fm = "api/file-manager";
        _app.MapGet($"{fm}/scopes", () => Env(Arr(Scopes().Select(s => Obj(("key", s), ("ad", s))))));
        _app.MapPost($"{fm}/browse", async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (ScopePath(Store.Str(body, "scope"), Store.Str(body, "path")) is not { } dir || !Directory.Exists(dir))
                return Missing("Klasör");
            var root = ScopePath(Store.Str(body, "scope"), null)!;
            var items = new DirectoryInfo(dir).EnumerateFileSystemInfos().OrderBy(i => i.Name).Select(i => Obj(("ad", i.Name),
                ("path", Path.GetRelativePath(root, i.FullName).Replace('\\', '/')), ("klasorMu", i is DirectoryInfo),
                ("boyut", i is FileInfo f ? f.Length : 0), ("degistirmeTarihi", i.LastWriteTimeUtc)));
            return Env(Obj(("scope", Store.Str(body, "scope")), ("path", Store.Str(body, "path")), ("items", Arr(items))));
        });
        _app.MapPost($"{fm}/upload", async (HttpRequest r) =>
        {
            var form = await r.ReadFormAsync();
            if (ScopePath(form["scope"], form["path"]) is not { } dir)
                return Missing("Klasör");
            var izinli = form["allowedExtensions"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(e => e.StartsWith('.') ? e : "." + e).ToList();
            Directory.CreateDirectory(dir);
            var dosyalar = new JsonArray();
            var reddedilenler = new JsonArray();
            foreach (var file in form.Files.GetFiles("files"))
            {
                var name = Path.GetFileName(file.FileName);
                if (izinli.Count > 0 && !izinli.Contains(Path.GetExtension(name), StringComparer.OrdinalIgnoreCase))
                {
                    reddedilenler.Add(name);
                    continue;
                }
                await using (var stream = File.Create(Path.Combine(dir, name)))
                    await file.CopyToAsync(stream);
                dosyalar.Add(name);
            }
            return Env(Obj(("yuklenenSayisi", dosyalar.Count), ("dosyalar", dosyalar), ("reddedilenler", reddedilenler)));
        });
        _app.MapPost($"{fm}/mkdir", async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (ScopePath(Store.Str(body, "scope"), Path.Combine(Store.Str(body, "path") ?? "", Store.Str(body, "ad") ?? "")) is not { } dir)
                return Missing("Klasör");
            Directory.CreateDirectory(dir);
            return Env(true);
        });
        _app.MapPost($"{fm}/rename", async (HttpRequest r) =>
        {
            var body = await Body(r);
            var from = ScopePath(Store.Str(body, "scope"), Store.Str(body, "path"));
            var to = from == null ? null : ScopePath(Store.Str(body, "scope"),
                Path.Combine(Path.GetDirectoryName(Store.Str(body, "path")) ?? "", Store.Str(body, "yeniAd") ?? ""));
            return Tasi(from, to);
        });
        _app.MapPost($"{fm}/move", async (HttpRequest r) =>
        {
            var body = await Body(r);
            var from = ScopePath(Store.Str(body, "scope"), Store.Str(body, "path"));
            var to = ScopePath(Store.Str(body, "scope"), Path.Combine(Store.Str(body, "hedefPath") ?? "", Path.GetFileName(Store.Str(body, "path") ?? "")));
            return Tasi(from, to);
        });
        _app.MapPost($"{fm}/delete", async (HttpRequest r) =>
        {
            var body = await Body(r);
            var silinen = 0;
            foreach (var path in Strings(body["paths"]).Select(p => ScopePath(Store.Str(body, "scope"), p)).OfType<string>())
            {
                if (File.Exists(path))
                    File.Delete(path);
                else if (Directory.Exists(path))
                    Directory.Delete(path, true);
                else
                    continue;
                silinen++;
            }
            return Env(silinen);
        });
    }

    private List<string> Scopes() => _config.GetSection("FileManager:Scopes").Get<List<string>>() ?? [];

    /// <summary>The full path of <paramref name="path"/> inside the scope's folder, or null for an unknown scope or a path outside it.</summary>
    private string? ScopePath(string? scope, string? path)
    {
        if (scope == null || !Scopes().Contains(scope))
            return null;
        var root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, _config["FileManager:Root"] ?? "file-manager", scope));
        Directory.CreateDirectory(root);
        var full = Path.GetFullPath(Path.Combine(root, (path ?? "").TrimStart('/', '\\')));
        return full == root || full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal) ? full : null;
    }

    private static IResult Tasi(string? from, string? to)
    {
        if (from == null || to == null || (!File.Exists(from) && !Directory.Exists(from)))
            return Missing("Dosya");
        if (File.Exists(to) || Directory.Exists(to))
            return Env(false, "Hedefte aynı adla bir kayıt var.", false);
        Directory.CreateDirectory(Path.GetDirectoryName(to)!);
        if (File.Exists(from))
            File.Move(from, to);
        else
            Directory.Move(from, to);
        return Env(true);
    }
}
