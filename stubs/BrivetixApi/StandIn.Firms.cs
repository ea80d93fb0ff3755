// Stand-in for the BRIVETIX back end: firms, settings, branches, installations, licences, dealers,
// Vademecum accounts and data-sending settings.
using System.Text.Json.Nodes;
using BRIVETIX.ApiClient;

namespace BrivetixApi;

public sealed partial class StandIn
{
    /// <summary>Setting values per owner (<c>firma:{no}</c>, <c>istemci:{no}</c>), over the defaults of the settings file.</summary>
    private readonly Dictionary<string, Dictionary<string, string?>> _ayarlar = new();

    private void MapFirms()
    {
        // Firms through POST routes, ids in the body or the query.
        _app.MapPost(ApiRoutes.FirmaListePath, async (HttpRequest r) => Env(Store.Page(_store.All("firma"), await Body(r))));
        _app.MapPost(ApiRoutes.FirmaGetByIdPath, async (HttpRequest r) => Found(_store.Get("firma", Store.Int(await Body(r), "id") ?? 0)));
        _app.MapPost(ApiRoutes.FirmaCreatePath, async (HttpRequest r) =>
        {
            var body = await Body(r);
            return string.IsNullOrWhiteSpace(Store.Str(body, "firmaAdi")) ? Env(null, "Firma adı zorunludur.", false, 400) : Env(_store.Add("firma", body));
        });
        _app.MapPost(ApiRoutes.FirmaUpdatePath, async (int id, HttpRequest r) => _store.Update("firma", id, await Body(r)) != null ? Env(true) : Missing("Firma"));
        _app.MapPost(ApiRoutes.FirmaDeletePath, async (HttpRequest r) => _store.Remove("firma", Store.Int(await Body(r), "id") ?? 0) ? Env(true) : Missing("Firma"));
        _app.MapPost(ApiRoutes.FirmaAyarGetPath, async (HttpRequest r) =>
            Store.Int(await Body(r), "firmaNo") is { } no && _store.Get("firma", no) != null ? Env(AyarListe($"firma:{no}")) : Missing("Firma"));
        _app.MapPost(ApiRoutes.FirmaAyarUpdatePath, async (int firmaNo, HttpRequest r) =>
            _store.Get("firma", firmaNo) == null ? Missing("Firma") : Env(SaveAyarlar($"firma:{firmaNo}", (await Body(r))["ayarlar"]) >= 0));

        // Branches, installations and licences: flat list, detail and create; envelope update and delete.
        MapFlatCrud("api/v1/FirmaSube", "firmaSube");
        MapFlatCrud("api/v1/Istemci", "istemci");
        MapFlatCrud("api/v1/FirmaLisans", "firmaLisans");
        _app.MapGet("api/v1/Ayarlar/istemci/{no:int}", (int no) =>
            _store.Get("istemci", no) == null ? Flat(null) : Flat(AyarListe($"istemci:{no}", "Sanallastirma")));
        _app.MapPut("api/v1/Ayarlar/istemci/{no:int}", async (int no, HttpRequest r) =>
            _store.Get("istemci", no) == null ? Missing("İstemci") : Env(SaveAyarlar($"istemci:{no}", (await Body(r))["ayarlar"]) >= 0));

        // Dealers, in the flat form under api/v1/Bayi and in the envelope form under /api/bayiler.
        MapFlatCrud("api/v1/Bayi", "bayi");
        _app.MapPost(BrivetixEndpoints.BayiListe, async (HttpRequest r) => Env(Store.Page(_store.All("bayi"), await Body(r))));
        _app.MapGet($"{BrivetixEndpoints.BayiDetay}/{{id:int}}", (int id) => Found(_store.Get("bayi", id)));
        _app.MapPost(BrivetixEndpoints.BayiVeriGonderebilirGuncelle, async (HttpRequest r) => SetBayi(await Body(r), "veriGonderebilir"));
        _app.MapPost(BrivetixEndpoints.BayiSnAraligiGuncelle, async (HttpRequest r) => SetBayi(await Body(r), "minSn", "maxSn"));
        _app.MapPost(BrivetixEndpoints.BayiBilgilendirmeAktarGuncelle, async (HttpRequest r) =>
        {
            var body = await Body(r);
            body["bilgilendirmeAktarTarihi"] = body["tarih"]?.DeepClone();
            return SetBayi(body, "bilgilendirmeAktarTarihi");
        });
        _app.MapPost(BrivetixEndpoints.BayiVeriGonderebilirTopluGuncelle, async (HttpRequest r) => SetBayiler(await Body(r), "veriGonderebilir"));
        _app.MapPost(BrivetixEndpoints.BayiBilgilendirmeAktarTopluGuncelle, async (HttpRequest r) =>
        {
            var body = await Body(r);
            body["bilgilendirmeAktarTarihi"] = body["tarih"]?.DeepClone();
            return SetBayiler(body, "veriGonderebilir", "minSn", "maxSn", "bilgilendirmeAktarTarihi");
        });
        _app.MapGet($"{BrivetixEndpoints.BayiBilgilendirmeDetay}/{{id:int}}", (int id) => Found(_store.Get("bilgilendirme", id)));
        _app.MapGet(BrivetixEndpoints.BayiSelectList, (string? search) => Env(Arr(_store.All("bayi")
            .Where(b => string.IsNullOrEmpty(search) || (Store.Str(b, "bayiAdi") ?? "").Contains(search, StringComparison.OrdinalIgnoreCase))
            .Select(b => Obj(("id", Store.Int(b, "id")), ("ad", Store.Str(b, "bayiAdi")))))));

        MapVademecumAccounts();
        MapDataSending();
    }

    private void MapFlatCrud(string basePath, string collection)
    {
        _app.MapPost($"{basePath}/liste", async (HttpRequest r) =>
        {
            var page = Store.Page(_store.All(collection), await Body(r));
            page["basarili"] = true;
            return Results.Json(page, Json);
        });
        _app.MapGet($"{basePath}/{{id:int}}", (int id) => Flat(_store.Get(collection, id)));
        _app.MapPost(basePath, async (HttpRequest r) => Flat(_store.Add(collection, await Body(r))));
        _app.MapPut($"{basePath}/{{id:int}}", async (int id, HttpRequest r) => _store.Update(collection, id, await Body(r)) != null ? Env(true) : Missing());
        _app.MapDelete($"{basePath}/{{id:int}}", (int id) => _store.Remove(collection, id) ? Env(true) : Missing());
    }

    /// <summary>The named fields of the body; with <paramref name="filledOnly"/> only those that are not null.</summary>
    private static JsonObject Pick(JsonObject body, bool filledOnly, params string[] fields) =>
        new(fields.Where(f => !filledOnly || body[f] != null).Select(f => KeyValuePair.Create(f, body[f]?.DeepClone())));

    private IResult SetBayi(JsonObject body, params string[] fields) =>
        _store.Update("bayi", Store.Int(body, "id") ?? 0, Pick(body, false, fields)) != null
            ? Env(true) : Missing("Bayi");

    /// <summary>Applies the given non-null fields to the dealers listed (all dealers when the list is empty) and returns how many changed.</summary>
    private IResult SetBayiler(JsonObject body, params string[] fields)
    {
        var ids = Ints(body["firmaNoListesi"]);
        var values = Pick(body, true, fields);
        var changed = _store.All("bayi").Where(b => ids.Count == 0 || ids.Contains(Store.Int(b, "id") ?? 0))
            .Count(b => _store.Update("bayi", Store.Int(b, "id")!.Value, values) != null);
        return Env(changed);
    }

    /// <summary>The defaults of the settings (of <paramref name="kategori"/> alone when given) with the owner's own values over them.</summary>
    private JsonObject AyarListe(string owner, string? kategori = null)
    {
        Dictionary<string, string?> own;
        lock (_ayarlar)
            own = _ayarlar.TryGetValue(owner, out var found) ? new(found) : new();
        var tanimlar = _config.GetSection("AyarTanimlari").GetChildren().Select(c => (Anahtar: c["Anahtar"]!, Deger: c["Deger"], Kategori: c["Kategori"])).ToList();
        lock (_ayarTanimlari)
            tanimlar.AddRange(_ayarTanimlari);
        if (kategori != null)
            tanimlar.RemoveAll(t => t.Kategori != kategori);
        var ayarlar = tanimlar.Select(t => Obj(("anahtar", t.Anahtar), ("deger", own.TryGetValue(t.Anahtar, out var v) ? v : t.Deger), ("kategori", t.Kategori)))
            .Concat(own.Where(o => kategori == null && tanimlar.All(t => t.Anahtar != o.Key)).Select(o => Obj(("anahtar", o.Key), ("deger", o.Value), ("kategori", null))));
        return Obj(("ayarlar", Arr(ayarlar)));
    }

    private int SaveAyarlar(string owner, JsonNode? items)
    {
        var list = (items as JsonArray ?? []).OfType<JsonObject>().Where(i => Store.Str(i, "anahtar") != null).ToList();
        lock (_ayarlar)
        {
            var own = _ayarlar.TryGetValue(owner, out var found) ? found : _ayarlar[owner] = new();
            foreach (var item in list)
                own[Store.Str(item, "anahtar")!] = Store.Str(item, "deger");
        }
        return list.Count;
    }

    // ----- Vademecum accounts; an account is made for a firm that has an e-mail and a tax number -----

    private readonly Dictionary<int, JsonObject> _hesaplar = new();

    private JsonObject HesapSatiri(JsonObject firma)
    {
        var id = Store.Int(firma, "id")!.Value;
        JsonObject? hesap;
        lock (_hesaplar)
            hesap = _hesaplar.GetValueOrDefault(id);
        return Obj(("id", id), ("firmaAdi", Store.Str(firma, "firmaAdi")), ("ilNo", Store.Int(firma, "ilNo")), ("ilceNo", Store.Int(firma, "ilceNo")),
            ("ilAdi", IlAdi(Store.Int(firma, "ilNo"))), ("ilceAdi", IlceAdi(Store.Int(firma, "ilceNo"))),
            ("hesapVar", Store.Bool(hesap, "hesapVar")), ("hataTipi", Store.Str(hesap, "hataTipi")), ("hataMesaji", Store.Str(hesap, "hataMesaji")));
    }

    private JsonObject HesapListe(JsonObject filter, Func<JsonObject, bool> where)
    {
        var rows = _store.All("firma").Select(HesapSatiri).Where(where)
            .Where(f => Store.Int(filter, "ilNo") is not { } il || Store.Int(f, "ilNo") == il)
            .Where(f => Store.Int(filter, "ilceNo") is not { } ilce || Store.Int(f, "ilceNo") == ilce);
        return Store.Page(rows, Obj(("search", Store.Str(filter, "search")), ("page", Store.Int(filter, "page")), ("pageSize", Store.Int(filter, "pageSize"))));
    }

    private JsonObject? FirmaBilgi(int firmaNo)
    {
        var firma = _store.Get("firma", firmaNo);
        if (firma == null)
            return null;
        var satir = HesapSatiri(firma);
        return Obj(("firmaNo", firmaNo), ("firmaAdi", Store.Str(firma, "firmaAdi")), ("telefon", Store.Str(firma, "telefon")),
            ("cepTelefon", Store.Str(firma, "cepTelefon")), ("ePosta", Store.Str(firma, "ePosta")), ("vergiNumarasi", Store.Str(firma, "vergiNumarasi")),
            ("hesapVar", Store.Bool(satir, "hesapVar")), ("hataTipi", Store.Str(satir, "hataTipi")), ("hataMesaji", Store.Str(satir, "hataMesaji")));
    }

    private void MapVademecumAccounts()
    {
        const string v = "api/v1/VademecumHesapYonetimi";
        _app.MapPost(ApiRoutes.VademecumHesabiOlmayanlarPath, async (HttpRequest r) => Env(HesapListe(await Body(r), f => !Store.Bool(f, "hesapVar"))));
        _app.MapPost(ApiRoutes.VademecumHesabiOlanlarPath, async (HttpRequest r) => Env(HesapListe(await Body(r), f => Store.Bool(f, "hesapVar"))));
        _app.MapPost(ApiRoutes.VademecumOlusturulamayanlarPath, async (HttpRequest r) =>
        {
            var body = await Body(r);
            var hataTipi = Store.Str(body, "hataTipi");
            return Env(HesapListe(body, f => Store.Str(f, "hataTipi") is { } h && (string.IsNullOrEmpty(hataTipi) || h == hataTipi)));
        });
        _app.MapGet("vademecum/hesap-liste", (int? page, int? pageSize, int? ilNo, int? ilceNo, string? hataTipi, string? search) =>
            Env(HesapListe(Obj(("page", page), ("pageSize", pageSize), ("ilNo", ilNo), ("ilceNo", ilceNo), ("search", search)),
                f => string.IsNullOrEmpty(hataTipi) || Store.Str(f, "hataTipi") == hataTipi)));
        _app.MapGet($"{v}/hata-tipi-gruplari", () =>
        {
            var gruplar = _store.All("firma").Select(HesapSatiri).Select(f => Store.Str(f, "hataTipi")).OfType<string>()
                .GroupBy(h => h).Select(g => Obj(("hataTipi", g.Key), ("sayi", g.Count())));
            return Flat(Obj(("gruplar", Arr(gruplar))));
        });
        _app.MapPost($"{v}/{{firmaNo:int}}/hesap-olustur", (int firmaNo) =>
        {
            var firma = _store.Get("firma", firmaNo);
            if (firma == null)
                return Missing("Firma");
            var hata = string.IsNullOrWhiteSpace(Store.Str(firma, "ePosta")) ? ("EPostaEksik", "Firmanın e-posta adresi yok.")
                : string.IsNullOrWhiteSpace(Store.Str(firma, "vergiNumarasi")) ? ("VergiNumarasiEksik", "Firmanın vergi numarası yok.")
                : ((string, string)?)null;
            lock (_hesaplar)
                _hesaplar[firmaNo] = hata is { } h ? Obj(("hesapVar", false), ("hataTipi", h.Item1), ("hataMesaji", h.Item2)) : Obj(("hesapVar", true));
            if (hata is { } e)
                return Env(null, e.Item2, false);
            _store.Add("gonderilenEPosta", Obj(("kime", Store.Str(firma, "ePosta")), ("konu", "Vademecum hesabı oluşturuldu"), ("tarih", DateTime.UtcNow)));
            return Env(Obj(("firmaNo", firmaNo), ("ePosta", Store.Str(firma, "ePosta"))), "Hesap oluşturuldu, şifre firmaya gönderildi.");
        });
        _app.MapGet($"{v}/{{firmaNo:int}}/firma-bilgi", (int firmaNo) => Flat(FirmaBilgi(firmaNo)));
        _app.MapGet($"{v}/{{firmaNo:int}}/hata-detay", (int firmaNo) => Flat(FirmaBilgi(firmaNo)));
        _app.MapPut($"{v}/{{firmaNo:int}}/firma-bilgi", async (int firmaNo, HttpRequest r) =>
        {
            var body = await Body(r);
            return _store.Update("firma", firmaNo, Pick(body, false, "telefon", "cepTelefon", "ePosta", "vergiNumarasi")) != null ? Env(true, "Firma bilgileri güncellendi.") : Missing("Firma");
        });
    }

    // ----- Data-sending settings of firms -----

    private string LisansDurum(int firmaNo)
    {
        var lisanslar = _store.All("firmaLisans").Where(l => Store.Int(l, "firmaNo") == firmaNo).ToList();
        return lisanslar.Count == 0 ? "yok" : lisanslar.Any(LisansAktif) ? "aktif" : "pasif";
    }

    private JsonObject VeriGonderimListe(int? ilNo, string? lisansDurum) => Obj(("firmalar", Arr(_store.All("firma")
        .Select(f => Obj(("id", Store.Int(f, "id")), ("firmaAdi", Store.Str(f, "firmaAdi")), ("ilNo", Store.Int(f, "ilNo")),
            ("veriGonderebilir", Store.Bool(f, "veriGonderebilir")), ("minSn", Store.Int(f, "minSn")), ("maxSn", Store.Int(f, "maxSn")),
            ("receteTarihFiltresi", f["receteTarihFiltresi"]), ("lisansDurum", LisansDurum(Store.Int(f, "id")!.Value))))
        .Where(f => (ilNo == null || Store.Int(f, "ilNo") == ilNo) && (string.IsNullOrEmpty(lisansDurum) || Store.Str(f, "lisansDurum") == lisansDurum)))));

    private IResult SetFirmaAlanlari(int id, JsonObject fields) =>
        _store.Update("firma", id, fields) != null ? Env(true) : Missing("Firma");

    private void MapDataSending()
    {
        const string f = "api/v1/FirmaAyarlari";
        _app.MapGet($"{f}/veri-gonderim-liste", (int? ilNo, string? lisansDurum) => Flat(VeriGonderimListe(ilNo, lisansDurum)));
        _app.MapPost(BRIVETIX.ApiClient.BrivetixApi.VeriGonderimPath, async (HttpRequest r) =>
        {
            var body = await Body(r);
            return Env(VeriGonderimListe(Store.Int(body, "ilNo"), Store.Str(body, "lisansDurum")));
        });
        _app.MapMethods($"{f}/{{id:int}}/veri-gonderim-toggle", ["PATCH"], (int id, bool veriGonderebilir) =>
            SetFirmaAlanlari(id, Obj(("veriGonderebilir", veriGonderebilir))));
        _app.MapMethods($"{f}/{{id:int}}/recete-bekleme-araligi", ["PATCH"], (int id, int? minSn, int? maxSn) =>
            SetFirmaAlanlari(id, Obj(("minSn", minSn), ("maxSn", maxSn))));
        _app.MapMethods($"{f}/{{id:int}}/recete-tarih-filtresi", ["PATCH"], (int id, string? tarih) =>
            SetFirmaAlanlari(id, Obj(("receteTarihFiltresi", DateTime.TryParse(tarih, out var t) ? t : null))));
        _app.MapPost($"{f}/veri-gonderim-toplu-ayar", async (HttpRequest r) =>
        {
            var body = await Body(r);
            return Env(TopluFirma(Ints(body["firmaNos"]), Obj(("veriGonderebilir", Store.Bool(body, "veriGonderebilir")))));
        });
        _app.MapPost($"{f}/toplu-gonderim-ayarlari", async (HttpRequest r) =>
        {
            var body = await Body(r);
            var fields = Pick(body, true, "veriGonderebilir", "minSn", "maxSn");
            if (DateTime.TryParse(Store.Str(body, "tarih"), out var tarih))
                fields["receteTarihFiltresi"] = tarih;
            return Env(TopluFirma(Ints(body["firmaNos"]), fields));
        });
    }

    /// <summary>Applies the fields to the listed firms and returns how many firms there were to change.</summary>
    private int TopluFirma(List<int> firmaNos, JsonObject fields) =>
        firmaNos.Distinct().Count(no => _store.Update("firma", no, fields) != null);
}
