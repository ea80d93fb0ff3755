// Stand-in for the BRIVETIX back end: application updates, licence renewal packages and licence orders
// paid by bank transfer. An order starts unpaid and changes only through approve or reject.
using System.Globalization;
using System.IO.Compression;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.StaticFiles;
using MiniExcelLibs;
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models;

namespace BrivetixApi;

public sealed partial class StandIn
{
    private readonly Dictionary<string, (string Name, byte[] Bytes)> _files = new();

    private void MapUpdatesAndLicences()
    {
        // Updates, their package files and their assignment to firms.
        const string g = BrivetixApiRoutes.BrivetixIlaclar.UygulamaGuncelleme;
        _app.MapGet(BrivetixApiRoutes.BrivetixIlaclar.UygulamaGuncellemeListe, (HttpRequest r) =>
            Env(Store.Page(_store.All("guncelleme"), new JsonObject(r.Query.Select(q => KeyValuePair.Create(char.ToLowerInvariant(q.Key[0]) + q.Key[1..], (JsonNode?)q.Value.ToString()))))));
        _app.MapPost(BrivetixApiRoutes.GithubVersionsListele, async (HttpRequest r) => Env(Store.Page(_store.All("guncelleme"), await Body(r))));
        _app.MapGet($"{g}/{{id:int}}", (int id) => Found(_store.Get("guncelleme", id)));
        _app.MapPost(g, async (HttpRequest r) => Env(_store.Add("guncelleme", await Body(r))));
        _app.MapPut($"{g}/{{id:int}}", async (int id, HttpRequest r) => _store.Update("guncelleme", id, await Body(r)) != null ? Env(true) : Missing());
        _app.MapDelete($"{g}/{{id:int}}", (int id) => _store.Remove("guncelleme", id) ? Env(true) : Missing());
        _app.MapPost($"{g}/{{id:int}}/dosya", async (int id, HttpRequest r) =>
        {
            if (_store.Get("guncelleme", id) == null)
                return Missing();
            if (await FormFile(r, "dosya") is not { } file)
                return Env(null, "Dosya gönderilmedi.", false, 400);
            lock (_files)
                _files[$"guncelleme:{id}"] = file;
            return Env(_store.Update("guncelleme", id, Obj(("dosyaAdi", file.Name), ("dosyaBoyutu", file.Bytes.LongLength))));
        });
        _app.MapPost($"{g}/{{id:int}}{GlobalConstants.Endpoints.VerifyUygulamaGuncellemeZip}", async (int id, HttpRequest r) =>
        {
            if (_store.Get("guncelleme", id) is not { } guncelleme)
                return Missing();
            if (await FormFile(r, GlobalConstants.MultipartFormData.File) is not { } file)
                return Env(null, "Dosya gönderilmedi.", false, 400);
            try
            {
                using var zip = new ZipArchive(new MemoryStream(file.Bytes));
                var result = (JsonObject)guncelleme.DeepClone();
                result["zipIcerik"] = Arr(zip.Entries.Select(e => (JsonNode)e.FullName));
                return Env(result, $"Zip okunabilir, {zip.Entries.Count} girdi var.");
            }
            catch (InvalidDataException)
            {
                return Env(null, $"{file.Name} okunabilir bir zip değil.", false);
            }
        });
        _app.MapGet($"api/v1/ClientGuncelleme/{{no:int}}/indir", (int no) => Indir(no));
        _app.MapGet("guncelleme/{no:int}/dosya-indir", (int no) => Indir(no));
        _app.MapPost(BrivetixApiRoutes.BrivetixIlaclar.FirmaGuncellemeAta, async (HttpRequest r) =>
        {
            var body = await Body(r);
            var guncellemeNo = Store.Int(body, "guncellemeNo") ?? 0;
            if (_store.Get("guncelleme", guncellemeNo) == null)
                return Missing("Güncelleme");
            foreach (var firmaNo in Ints(body["firmaNoListesi"]).Where(no => !Atanmis(guncellemeNo).Contains(no)))
                _store.Add("guncellemeAtama", Obj(("guncellemeNo", guncellemeNo), ("firmaNo", firmaNo), ("atamaTarihi", DateTime.UtcNow)));
            return Env(true);
        });
        _app.MapGet("api/v1/UygulamaGuncellemeFirmaAtama/{id:int}", (int id) => Env(Arr(_store.All("guncellemeAtama")
            .Where(a => Store.Int(a, "guncellemeNo") == id)
            .Select(a => Obj(("firmaNo", Store.Int(a, "firmaNo")), ("firmaAdi", Store.Str(_store.Get("firma", Store.Int(a, "firmaNo") ?? 0), "firmaAdi")),
                ("guncellemeNo", id), ("atamaTarihi", a["atamaTarihi"]))))));
        _app.MapGet("api/v1/UygulamaGuncellemeFirmaAtama/{id:int}/liste", (int id, int? currentPage, int? pageSize, string? filter) =>
            Env(Store.Page(AtamaSatirlari(id, filter), Obj(("currentPage", currentPage), ("pageSize", pageSize)))));
        _app.MapGet("api/v1/UygulamaGuncellemeFirmaAtama/{id:int}/firma-nolar", (int id, string? filter) =>
            Env(AtamaSatirlari(id, filter).Where(s => Store.Bool(s, "atandi")).Select(s => Store.Int(s, "firmaNo")).ToList()));
        _app.MapGet("api/v1/ClientGuncelleme/kontrol", (string istemciAnahtar, string mevcutSurum, string? kanal, string? platform, string? arch) =>
        {
            if (IstemciByKey(istemciAnahtar) is not { } istemci)
                return Missing("İstemci");
            var firmaNo = Store.Int(istemci, "firmaNo") ?? 0;
            var yeni = Surumler(kanal, platform, arch)
                .Where(u => Version.TryParse(Store.Str(u, "surum"), out var v) && Version.TryParse(mevcutSurum, out var m) && v > m)
                .Where(u => _store.All("guncellemeAtama").All(a => Store.Int(a, "guncellemeNo") != Store.Int(u, "id")) || Atanmis(Store.Int(u, "id")!.Value).Contains(firmaNo))
                .MaxBy(u => Version.Parse(Store.Str(u, "surum")!));
            return Env(Obj(("guncellemeVar", yeni != null), ("guncellemeNo", Store.Int(yeni, "id")), ("surum", Store.Str(yeni, "surum")),
                ("zorunlu", Store.Bool(yeni, "zorunlu")), ("aciklama", Store.Str(yeni, "aciklama"))));
        });
        _app.MapGet("api/v1/ClientGuncelleme/kurulum-surumler", (string? kanal, string? platform, string? arch) =>
            Env(Obj(("surumler", Arr(Surumler(kanal, platform, arch).Select(u => Obj(("guncellemeNo", Store.Int(u, "id")),
                ("surum", Store.Str(u, "surum")), ("kanal", Store.Str(u, "kanal")), ("platform", Store.Str(u, "platform")), ("arch", Store.Str(u, "arch")))))))));

        // Licence renewal packages.
        _app.MapPost("LisansYenilemePaketListe", async (HttpRequest r) => Env(Store.Page(_store.All("paket"), await Body(r))));
        _app.MapPost("LisansYenilemePaketDetay/{id:int}", (int id) => Found(_store.Get("paket", id)));
        _app.MapPost("LisansYenilemePaketKaydet", async (HttpRequest r) => Env(_store.Add("paket", await Body(r))));
        _app.MapPost("LisansYenilemePaketGuncelle/{id:int}", async (int id, HttpRequest r) => _store.Update("paket", id, await Body(r)) != null ? Env(true) : Missing());
        _app.MapDelete("/api/lisansyenilemepaketleri/{id:int}", (int id) => _store.Remove("paket", id) ? Env(true) : Missing());
        _app.MapPost(GlobalConstants.Endpoints.ClientLisansYenilemePaketlerRoute, async (HttpRequest r) =>
            IstemciByKey(Store.Str(await Body(r), "istemciAnahtar")) == null ? Missing("İstemci")
                : Env(Arr(_store.All("paket").Where(p => Store.Bool(p, "aktif")))));

        // Licence orders.
        _app.MapPost("ClientLisansSiparisOlustur", async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (IstemciByKey(Store.Str(body, "istemciAnahtar")) is not { } istemci)
                return Missing("İstemci");
            if (_store.Get("paket", Store.Int(body, "paketNo") ?? 0) is not { } paket || !Store.Bool(paket, "aktif"))
                return Missing("Paket");
            var havale = Store.Int(body, "odemeYontemi") == LisansOdemeYontemi.Havale;
            var siparis = _store.Add("siparis", Obj(("firmaNo", Store.Int(istemci, "firmaNo")), ("istemciAnahtar", Store.Str(body, "istemciAnahtar")),
                ("paketNo", Store.Int(paket, "id")), ("paketAdi", Store.Str(paket, "ad")), ("tutar", paket["fiyat"]), ("odemeYontemi", Store.Int(body, "odemeYontemi")),
                ("durum", havale ? LisansSiparisDurum.HavaleBekliyor : LisansSiparisDurum.Beklemede), ("siparisTarihi", DateTime.UtcNow)));
            return Env(Obj(("siparisNo", Store.Int(siparis, "id")), ("durum", siparis["durum"]), ("tutar", siparis["tutar"])));
        });
        _app.MapPost("LisansSiparisListe", async (HttpRequest r) => Env(Store.Page(_store.All("siparis"), await Body(r))));
        _app.MapPost("LisansSiparisDetay/{id:int}", (int id) => Found(_store.Get("siparis", id)));
        _app.MapPost($"{GlobalConstants.Endpoints.LisansHavaleSiparisDetail}/ofis/{{id:int}}/ofisdetay/find", (int id) => Found(_store.Get("siparis", id)));
        _app.MapPost("LisansSiparisOnayla/{id:int}", (int id) =>
            SiparisDurum(id, Obj(("durum", LisansSiparisDurum.Odendi), ("onayTarihi", DateTime.UtcNow))));
        _app.MapPost("LisansSiparisReddet/{id:int}", async (int id, HttpRequest r) =>
            SiparisDurum(id, Obj(("durum", LisansSiparisDurum.HavaleReddedildi), ("reddetmeNedeni", Store.Str(await Body(r), "neden")))));
        _app.MapPost("LisansSiparisBelgeYukle/{id:int}", async (int id, HttpRequest r) =>
        {
            if (_store.Get("siparis", id) == null)
                return Missing("Sipariş");
            if (await FormFile(r, "belge") is not { } file)
                return Env(null, "Belge gönderilmedi.", false, 400);
            lock (_files)
                _files[$"siparis:{id}"] = file;
            return Env(_store.Update("siparis", id, Obj(("belgeDosyaAdi", file.Name))));
        });
        _app.MapGet("LisansSiparisBelgeIndir/{id:int}", (int id) => Dosya($"siparis:{id}", "Belge"));
        _app.MapDelete($"{GlobalConstants.Endpoints.LisansHavaleSiparisDetail}/{{id:int}}/belge", (int id) =>
        {
            lock (_files)
                _files.Remove($"siparis:{id}");
            return Found(_store.Update("siparis", id, Obj(("belgeDosyaAdi", null))));
        });
        _app.MapPost($"{GlobalConstants.Endpoints.LisansHavaleSiparisDetail}/{{id:int}}{GlobalConstants.Endpoints.VerifyLisansHavaleSiparis}", async (int id, HttpRequest r) =>
        {
            if (_store.Get("siparis", id) is not { } siparis)
                return Missing("Sipariş");
            if (await FormFile(r, GlobalConstants.MultipartFormData.File) is not { } file)
                return Env(null, "Ekstre gönderilmedi.", false, 400);
            List<object?[]> satirlar;
            try
            {
                satirlar = MiniExcel.Query(new MemoryStream(file.Bytes), excelType: ExcelType.XLSX).Cast<IDictionary<string, object?>>()
                    .Select(row => row.Values.ToArray()).ToList();
            }
            catch (Exception ex) when (ex is InvalidDataException or IOException or InvalidOperationException or NotSupportedException)
            {
                return Env(null, "Ekstre bir Excel dosyası değil.", false, 400);
            }
            // A row matches when it names the order's number as a whole number and a cell holds the amount,
            // as a number or as text in one of the usual forms.
            var tutar = siparis["tutar"]!.GetValue<decimal>();
            var bicimler = new[] { tutar.ToString("0.00", CultureInfo.InvariantCulture), tutar.ToString("0.00", new CultureInfo("tr-TR")), tutar.ToString("N2", new CultureInfo("tr-TR")) };
            var siparisNo = new Regex($@"(?<!\d){id}(?!\d)");
            var eslesen = satirlar.Select(cells => (Cells: cells, Text: cells.Select(c => c is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : c?.ToString()).ToArray()))
                .Where(row => row.Text.Any(t => t != null && siparisNo.IsMatch(t))
                              && row.Cells.Any(c => c is string t ? bicimler.Contains(t.Trim()) : c is double or decimal or int or long && Convert.ToDecimal(c) == tutar))
                .Select(row => string.Join(";", row.Text)).ToList();
            var result = (JsonObject)siparis.DeepClone();
            result["eslesenSatirlar"] = Arr(eslesen.Select(l => (JsonNode)l));
            return Env(result, eslesen.Count > 0 ? $"{eslesen.Count} ekstre satırı siparişle eşleşti." : "Ekstrede siparişle eşleşen satır yok.");
        });
    }

    private IResult SiparisDurum(int id, JsonObject fields)
    {
        if (_store.Get("siparis", id) is not { } siparis)
            return Missing("Sipariş");
        var durum = Store.Int(siparis, "durum");
        if (durum != LisansSiparisDurum.HavaleBekliyor && durum != LisansSiparisDurum.Beklemede)
            return Env(siparis, "Sipariş bu durumda değiştirilemez.", false);
        return Env(_store.Update("siparis", id, fields));
    }

    private IResult Indir(int no) => Dosya($"guncelleme:{no}", "Güncelleme dosyası", "application/octet-stream");

    /// <summary>A kept file under its name, of the given type or else the one its name implies; 404 where there is none.</summary>
    private IResult Dosya(string key, string what, string? contentType = null)
    {
        lock (_files)
            return _files.TryGetValue(key, out var file)
                ? Results.File(file.Bytes, contentType ?? (new FileExtensionContentTypeProvider().TryGetContentType(file.Name, out var type) ? type : "application/octet-stream"), file.Name)
                : Missing(what);
    }

    private List<int> Atanmis(int guncellemeNo) =>
        _store.All("guncellemeAtama").Where(a => Store.Int(a, "guncellemeNo") == guncellemeNo).Select(a => Store.Int(a, "firmaNo") ?? 0).ToList();

    private IEnumerable<JsonObject> AtamaSatirlari(int guncellemeNo, string? filter)
    {
        var atanmis = Atanmis(guncellemeNo);
        return _store.All("firma").Where(f => Contains(f, "firmaAdi", filter))
            .Select(f => Obj(("id", Store.Int(f, "id")), ("firmaNo", Store.Int(f, "id")), ("firmaAdi", Store.Str(f, "firmaAdi")),
                ("atandi", atanmis.Contains(Store.Int(f, "id") ?? 0))));
    }

    private IEnumerable<JsonObject> Surumler(string? kanal, string? platform, string? arch) => _store.All("guncelleme")
        .Where(u => Store.Bool(u, "aktif") && Contains(u, "kanal", kanal, true) && Contains(u, "platform", platform, true) && Contains(u, "arch", arch, true));
}
