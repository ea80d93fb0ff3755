// Stand-in for the BRIVETIX back end: consignments, advertisements, announcements, notices, training
// videos and user notifications, with the desktop client's notices and consignments.
using System.Text.Json.Nodes;
using BRIVETIX.ApiClient.Constants;
using BRIVETIX.Shared.Bilgilendirme;

namespace BrivetixApi;

public sealed partial class StandIn
{
    private void MapContent()
    {
        // Consignments are given by the desktop client and read in the panel.
        _app.MapPost("/api/emanetler/ara", async (HttpRequest r) => Env(Store.Page(_store.All("emanet"), await Body(r))));
        _app.MapGet("/api/emanetler/{id:int}", (int id) => Found(_store.Get("emanet", id)));
        _app.MapPost("ClientEmanetVer", async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (IstemciByKey(Store.Str(body, "istemciAnahtar")) is not { } istemci)
                return Missing("İstemci");
            body["firmaNo"] = Store.Int(istemci, "firmaNo");
            body["tarih"] = DateTime.UtcNow;
            return Env(_store.Add("emanet", body));
        });

        // Advertisements and announcements.
        MapApiCrud("/api/reklamlar", "reklam");
        MapApiCrud("/api/duyurular", "duyuru");

        // Notices; the panel and the desktop client mark them read.
        MapApiCrud("/api/bilgilendirmeler", "bilgilendirme", updateReturnsRecord: true, onCreate: b =>
        {
            b["eklenmeTarihi"] = DateTime.UtcNow;
            b["okundu"] = false;
        });
        _app.MapGet("/api/bilgilendirmeler/firma-lookup", (string? search) => Env(Lookup("firma", "firmaAdi", search)));
        _app.MapGet("/api/bilgilendirmeler/istemci-lookup", (string? search) => Env(Lookup("istemci", "istemciAdi", search)));
        _app.MapPost("/api/bilgilendirme/{id:int}/okundu", (int id) => Okundu(id, true));
        _app.MapPost("/api/bilgilendirme/{id:int}/okundu/geri-al", (int id) => Okundu(id, false));
        _app.MapGet($"{ApiEndpoints.Client.Bilgilendirme}/{{istemciAnahtar}}", (string istemciAnahtar) =>
        {
            if (IstemciByKey(istemciAnahtar) is not { } istemci)
                return Missing("İstemci");
            var items = _store.All("bilgilendirme").Where(b => (BilgilendirmeKapsam)(Store.Int(b, "kapsam") ?? 0) switch
                {
                    BilgilendirmeKapsam.Firma => Store.Int(b, "firmaNo") == Store.Int(istemci, "firmaNo"),
                    BilgilendirmeKapsam.Istemci => Store.Int(b, "istemciNo") == Store.Int(istemci, "id"),
                    _ => true,
                })
                .Select(b => Obj(("id", Store.Int(b, "id")), ("bilgilendirmeAciklama", Store.Str(b, "baslik")), ("tipi", Store.Int(b, "tur") ?? 0),
                    ("eklenmeTarihi", b["eklenmeTarihi"]), ("okunduMu", Store.Bool(b, "okundu")), ("okunduMuTarihi", b["okunduTarihi"])));
            return Env(Store.Page(items, Obj(("pageSize", 100))));
        });
        _app.MapPost($"{ApiEndpoints.Client.Bilgilendirme}/{{id:int}}/okundu", async (int id, HttpRequest r) =>
            Okundu(id, Store.Bool(await Body(r), "okunduMu")));

        // Training videos in their order (sira).
        _app.MapPost("EgitimVideoListe", async (HttpRequest r) => Env(Store.Page(Videolar(), await Body(r))));
        _app.MapPost("EgitimVideoDetay/{id:int}", (int id) => Found(_store.Get("egitimVideo", id)));
        _app.MapPost("EgitimVideoKaydet", async (HttpRequest r) =>
        {
            var body = await Body(r);
            if ((Store.Int(body, "sira") ?? 0) <= 0)
                body["sira"] = Videolar().Count + 1;
            return Env(_store.Add("egitimVideo", body));
        });
        _app.MapPost("EgitimVideoGuncelle/{id:int}", async (int id, HttpRequest r) => _store.Update("egitimVideo", id, await Body(r)) != null ? Env(true) : Missing());
        _app.MapPost("EgitimVideoSil/{id:int}", (int id) => _store.Remove("egitimVideo", id) ? Env(true) : Missing());
        _app.MapPost("EgitimVideoSiraGuncelle/{id:int}", async (int id, HttpRequest r) =>
            _store.Update("egitimVideo", id, Obj(("sira", Store.Int(await Body(r), "sira")))) != null ? Env(true) : Missing());
        _app.MapPost("EgitimVideoSiraYukariAlYeniden", async (HttpRequest r) =>
        {
            var ids = Ints((await Body(r))["ids"]);
            var others = Videolar().Select(v => Store.Int(v, "id")!.Value).Where(id => !ids.Contains(id));
            var sira = 0;
            foreach (var id in ids.Concat(others))
                _store.Update("egitimVideo", id, Obj(("sira", ++sira)));
            return Env(true);
        });
        _app.MapPost("EgitimVideoSiraYukariAl/{id:int}", (int id) => VideoTasi(id, -1));
        _app.MapPost("EgitimVideoSiraAsagiAl/{id:int}", (int id) => VideoTasi(id, +1));

        // User notifications; a POST without paging stores one, as the notifying side does.
        _app.MapPost(ApiEndpoints.User.Bildirim, async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (!body.ContainsKey("currentPage"))
            {
                body["bildirimTarihi"] ??= DateTimeOffset.UtcNow;
                body["durumNo"] = 0;
                body["durumAciklama"] = "Okunmadı";
                return Env(_store.Add("userBildirim", body, "bildirimNo"));
            }
            var rows = _store.All("userBildirim")
                .Where(b => Contains(b, "istemciAnahtar", Store.Str(body, "istemciAnahtar"), exact: true))
                .Where(b => Contains(b, "ilacAdi", Store.Str(body, "ilacAdi")) && Contains(b, "ilAdi", Store.Str(body, "ilAdi")));
            return Env(Store.Page(rows, Obj(("currentPage", Store.Int(body, "currentPage")), ("pageSize", Store.Int(body, "pageSize")))));
        });
        _app.MapGet($"{ApiEndpoints.User.Bildirim}/{{id:int}}", (int id) => Found(_store.Get("userBildirim", id)));
        _app.MapPost($"{ApiEndpoints.User.Bildirim}/{{id:int}}/okunma-degistir", (int id) =>
            _store.Get("userBildirim", id) is { } b ? BildirimOkundu(id, Store.Int(b, "durumNo") != 1) : Missing("Bildirim"));
        _app.MapPost($"{ApiEndpoints.User.Bildirim}/okunma-durum", async (HttpRequest r) =>
            BildirimOkundu(Store.Int(await Body(r), "userBildirimNo") ?? 0, true));
    }

    private static bool Contains(JsonObject row, string key, string? value, bool exact = false) =>
        string.IsNullOrEmpty(value) || (Store.Str(row, key) is { } s && (exact ? s == value : s.Contains(value, StringComparison.OrdinalIgnoreCase)));

    private JsonArray Lookup(string collection, string nameField, string? search) => Arr(_store.All(collection)
        .Where(r => Contains(r, nameField, search))
        .Select(r => Obj(("id", Store.Int(r, "id")), ("ad", Store.Str(r, nameField)))));

    private IResult Okundu(int id, bool okundu) =>
        _store.Update("bilgilendirme", id, Obj(("okundu", okundu), ("okunduTarihi", okundu ? DateTime.UtcNow : null))) != null ? Env(true) : Missing("Bilgilendirme");

    private IResult BildirimOkundu(int id, bool okundu) =>
        _store.Update("userBildirim", id, Obj(("durumNo", okundu ? 1 : 0), ("durumAciklama", okundu ? "Okundu" : "Okunmadı"))) != null
            ? Env(okundu) : Missing("Bildirim");

    private List<JsonObject> Videolar() => _store.All("egitimVideo").OrderBy(v => Store.Int(v, "sira") ?? 0).ToList();

    /// <summary>Swaps the video's place with its neighbour above (-1) or below (+1).</summary>
    private IResult VideoTasi(int id, int yon)
    {
        var videolar = Videolar();
        var index = videolar.FindIndex(v => Store.Int(v, "id") == id);
        if (index < 0)
            return Missing("Video");
        var komsu = index + yon;
        if (komsu < 0 || komsu >= videolar.Count)
            return Env(false, "Video zaten en uçta.", false);
        var sira = Store.Int(videolar[index], "sira");
        _store.Update("egitimVideo", id, Obj(("sira", Store.Int(videolar[komsu], "sira"))));
        _store.Update("egitimVideo", Store.Int(videolar[komsu], "id")!.Value, Obj(("sira", sira)));
        return Env(true);
    }
}
