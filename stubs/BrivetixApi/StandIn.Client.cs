// Stand-in for the BRIVETIX back end: the desktop client's account, settings, drug information and
// prescriptions, the prescription panel, manual sending to Vademecum and the legacy data sync.
using System.Text.Json.Nodes;
using BRIVETIX.ApiClient;
using Microsoft.Data.Sqlite;

namespace BrivetixApi;

public sealed partial class StandIn
{
    private readonly List<(string Anahtar, string? Deger, string? Kategori)> _ayarTanimlari = new();

    private void MapDesktopClient()
    {
        // The account of an installation is its firm's.
        _app.MapPost("ClientHesap/{istemciAnahtar}", (string istemciAnahtar) => IstemciByKey(istemciAnahtar) is { } i ? Env(Hesap(i)) : Missing("İstemci"));
        _app.MapPost("ClientHesapGuncelle", async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (IstemciByKey(Store.Str(body, "istemciAnahtar")) is not { } istemci)
                return Missing("İstemci");
            body.Remove("istemciAnahtar");
            return _store.Update("firma", Store.Int(istemci, "firmaNo") ?? 0, body) != null ? Env(true) : Missing("Firma");
        });
        _app.MapPost("ClientHesapIller", () => Env(Arr(Iller.Select(i => Obj(("no", i.GetValue<int>("No")), ("ad", i["Ad"]))))));
        _app.MapPost("ClientHesapIlceler/{ilNo:int}", (int ilNo) => Env(Ilceler(ilNo)));
        _app.MapPost("ClientProfilFotosuYukle/{istemciAnahtar}", async (string istemciAnahtar, HttpRequest r) =>
            ProfilFoto(istemciAnahtar, await FormFile(r, "fotograf")));
        _app.MapPost(GlobalConstants.Endpoints.ClientProfilesUploadPhoto, async (HttpRequest r) =>
        {
            var form = await FormFile(r, GlobalConstants.MultipartFormData.File);
            return ProfilFoto((await r.ReadFormAsync())[GlobalConstants.MultipartFormData.IstemciAnahtar].ToString(), form);
        });
        _app.MapGet($"{GlobalConstants.Endpoints.ClientProfilesUploadPhoto}/{{istemciAnahtar}}", (string istemciAnahtar) =>
            Dosya($"foto:{istemciAnahtar}", "Fotoğraf", "image/jpeg"));
        _app.MapGet(BrivetixApiRoutes.BrivetixClient.FirmaAyarListe, (string istemciAnahtar) =>
            IstemciByKey(istemciAnahtar) is { } i ? Env(AyarListe($"firma:{Store.Int(i, "firmaNo")}")) : Missing("İstemci"));
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.FirmaAyarKaydet, async (HttpRequest r) =>
        {
            var body = await Body(r);
            return IstemciByKey(Store.Str(body, "istemciAnahtar")) is { } i ? Env(SaveAyarlar($"firma:{Store.Int(i, "firmaNo")}", body["ayarlar"]) >= 0) : Missing("İstemci");
        });
        _app.MapGet(BrivetixApiRoutes.BrivetixClient.IstemciAyarListe, (string istemciAnahtar) =>
            IstemciByKey(istemciAnahtar) is { } i ? Env(AyarListe($"istemci:{Store.Int(i, "id")}")) : Missing("İstemci"));
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.IstemciAyarKaydet, async (HttpRequest r) =>
        {
            var body = await Body(r);
            return IstemciByKey(Store.Str(body, "istemciAnahtar")) is { } i ? Env(SaveAyarlar($"istemci:{Store.Int(i, "id")}", body["ayarlar"])) : Missing("İstemci");
        });
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.AyarDefaultsSync, async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (IstemciByKey(Store.Str(body, "istemciAnahtar")) == null)
                return Missing("İstemci");
            var bilinen = ((JsonArray)AyarListe("")["ayarlar"]!).Select(a => Store.Str((JsonObject)a!, "anahtar")).ToHashSet();
            var yeni = (body["ayarlar"] as JsonArray ?? []).OfType<JsonObject>().Where(a => Store.Str(a, "anahtar") is { } k && bilinen.Add(k)).ToList();
            lock (_ayarTanimlari)
                _ayarTanimlari.AddRange(yeni.Select(a => (Store.Str(a, "anahtar")!, Store.Str(a, "deger"), (string?)"Istemci")));
            return Env(Obj(("eklenenSayisi", yeni.Count)));
        });
        _app.MapGet(BrivetixApiRoutes.BrivetixClient.FirmaVeriGonderim, (string istemciAnahtar) =>
        {
            if (IstemciByKey(istemciAnahtar) is not { } i || _store.Get("firma", Store.Int(i, "firmaNo") ?? 0) is not { } f)
                return Missing("İstemci");
            return Env(Obj(("firmaNo", Store.Int(f, "id")), ("veriGonderebilir", Store.Bool(f, "veriGonderebilir")), ("minSn", Store.Int(f, "minSn")),
                ("maxSn", Store.Int(f, "maxSn")), ("receteTarihFiltresi", f["receteTarihFiltresi"])));
        });

        // Drug information over the drug catalogue, per-installation dosage customisations, feedback.
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.IlacAra, async (HttpRequest r) =>
        {
            var body = await Body(r);
            var search = Store.Str(body, "search");
            var ilaclar = _store.All("ilac").Where(i => Contains(i, "ilacAdi", search) || Contains(i, "barkod", search, true))
                .Take(Store.Int(body, "sayi") is > 0 and int n ? n : 20);
            return Env(Obj(("ilaclar", Arr(ilaclar))));
        });
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.IlacBilgilendirme, async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (IlacByBarkod(Store.Str(body, "barkod")) is not { } ilac)
                return Missing("İlaç");
            var uyarilar = _store.All("IlacUyariOnlem").Where(u => Store.Str(u, "ilacKodu") == Store.Str(ilac, "barkod")).Select(u => (JsonNode?)Store.Str(u, "aciklama"));
            return Env(Obj(("barkod", Store.Str(ilac, "barkod")), ("ilacAdi", Store.Str(ilac, "ilacAdi")), ("uyarilar", Arr(uyarilar))));
        });
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.IlacKullanimBilgi, async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (IlacByBarkod(Store.Str(body, "barkod")) is not { } ilac)
                return Missing("İlaç");
            var tarif = Tarif(Store.Str(body, "istemciAnahtar"), Store.Str(body, "barkod"));
            var bilgi = tarif == null ? null : $"{Store.Str(tarif, "doz")} {Store.Str(tarif, "periyot")} {Store.Str(tarif, "aciklama")}".Trim();
            return Env(Obj(("barkod", Store.Str(ilac, "barkod")), ("ilacAdi", Store.Str(ilac, "ilacAdi")), ("kullanimBilgisi", bilgi)));
        });
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.IlacTarifOzellestirmeGet, async (HttpRequest r) =>
        {
            var body = await Body(r);
            return Found(Tarif(Store.Str(body, "istemciAnahtar"), Store.Str(body, "barkod")));
        });
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.IlacTarifOzellestirmeSave, async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (IstemciByKey(Store.Str(body, "istemciAnahtar")) == null)
                return Missing("İstemci");
            return Env(Tarif(Store.Str(body, "istemciAnahtar"), Store.Str(body, "barkod")) is { } mevcut
                ? _store.Update("tarif", Store.Int(mevcut, "id")!.Value, body) : _store.Add("tarif", body));
        });
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.IlacTarifOzellestirmeDelete, async (HttpRequest r) =>
        {
            var body = await Body(r);
            var tarif = Tarif(Store.Str(body, "istemciAnahtar"), Store.Str(body, "barkod"));
            return tarif != null && _store.Remove("tarif", Store.Int(tarif, "id")!.Value) ? Env(tarif) : Missing();
        });
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.IlacTarifOzellestirmeListe, async (HttpRequest r) =>
        {
            var body = await Body(r);
            return Env(Obj(("kayitlar", Arr(_store.All("tarif").Where(t => Contains(t, "istemciAnahtar", Store.Str(body, "istemciAnahtar"), true))
                .Where(t => Contains(t, "barkod", Store.Str(body, "search")))))));
        });
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.IlacTarifOzellestirmeTopluSil, async (HttpRequest r) =>
        {
            var body = await Body(r);
            var silinen = Strings(body["barkodlar"]).Select(b => Tarif(Store.Str(body, "istemciAnahtar"), b))
                .Count(t => t != null && _store.Remove("tarif", Store.Int(t, "id")!.Value));
            return Env(Obj(("silinenSayisi", silinen)));
        });
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.IlacGeriBildirim, async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (IstemciByKey(Store.Str(body, "istemciAnahtar")) == null)
                return Missing("İstemci");
            body["durum"] = "Alindi";
            body["tarih"] = DateTime.UtcNow;
            var kayit = _store.Add("geriBildirim", body);
            return Env(Obj(("id", Store.Int(kayit, "id")), ("durum", "Alindi")));
        });
        _app.MapPost("ClientIlacGeriBildirimDurum", async (HttpRequest r) => Found(_store.Get("geriBildirim", Store.Int(await Body(r), "id") ?? 0)));

        // Prescriptions saved by the desktop client, kept under its firm.
        _app.MapPost(BrivetixApiRoutes.BrivetixClient.ReceteKaydet, async (HttpRequest r) =>
        {
            var body = await Body(r);
            if (IstemciByKey(Store.Str(body, "istemciAnahtar")) is not { } istemci)
                return Missing("İstemci");
            body["firmaNo"] = Store.Int(istemci, "firmaNo");
            body["gonderildi"] = false;
            return Env(Obj(("receteNo", Store.Int(_store.Add("recete", body, "receteNo"), "id"))));
        });
        _app.MapGet(BrivetixApiRoutes.BrivetixClient.ReceteListe, (string istemciAnahtar, int? take) =>
            Env(Arr(_store.All("recete").Where(x => Store.Str(x, "istemciAnahtar") == istemciAnahtar)
                .OrderByDescending(x => Store.Int(x, "id")).Take(take ?? 50))));
        _app.MapGet("api/v1/Client/recete/{receteNo:int}", (int receteNo, string istemciAnahtar) =>
            _store.Get("recete", receteNo) is { } x && Store.Str(x, "istemciAnahtar") == istemciAnahtar ? Env(x) : Missing("Reçete"));

        MapPrescriptionPanel();
        MapLegacySync();
    }

    private JsonObject Hesap(JsonObject istemci)
    {
        var firma = _store.Get("firma", Store.Int(istemci, "firmaNo") ?? 0);
        var key = Store.Str(istemci, "istemciAnahtar");
        bool foto;
        lock (_files)
            foto = _files.ContainsKey($"foto:{key}");
        return Obj(("istemciAnahtar", key), ("firmaNo", Store.Int(istemci, "firmaNo")), ("firmaAdi", Store.Str(firma, "firmaAdi")),
            ("telefon", Store.Str(firma, "telefon")), ("ePosta", Store.Str(firma, "ePosta")), ("ilNo", Store.Int(firma, "ilNo")),
            ("ilceNo", Store.Int(firma, "ilceNo")), ("adres", Store.Str(firma, "adres")),
            ("profilFotoUrl", foto ? $"{GlobalConstants.Endpoints.ClientProfilesUploadPhoto}/{Uri.EscapeDataString(key!)}" : null));
    }

    private JsonArray Ilceler(int ilNo) => Arr(Iller.Where(i => i.GetValue<int>("No") == ilNo)
        .SelectMany(i => i.GetSection("Ilceler").GetChildren()).Select(c => Obj(("no", c.GetValue<int>("No")), ("ad", c["Ad"]))));

    private IResult ProfilFoto(string istemciAnahtar, (string Name, byte[] Bytes)? file)
    {
        if (IstemciByKey(istemciAnahtar) is not { } istemci)
            return Missing("İstemci");
        if (file is not { } f || f.Bytes.Length == 0)
            return Env(null, "Fotoğraf gönderilmedi.", false, 400);
        lock (_files)
            _files[$"foto:{istemciAnahtar}"] = f;
        return Env(Obj(("profilFotoUrl", Store.Str(Hesap(istemci), "profilFotoUrl")), ("boyut", f.Bytes.LongLength)));
    }

    private JsonObject? IlacByBarkod(string? barkod) => _store.All("ilac").FirstOrDefault(i => Store.Str(i, "barkod") == barkod);

    private JsonObject? Tarif(string? istemciAnahtar, string? barkod) =>
        _store.All("tarif").FirstOrDefault(t => Store.Str(t, "istemciAnahtar") == istemciAnahtar && Store.Str(t, "barkod") == barkod);

    // ----- The panel over the saved prescriptions, and manual sending to Vademecum -----

    private JsonObject PanelSatiri(JsonObject recete)
    {
        var firma = _store.Get("firma", Store.Int(recete, "firmaNo") ?? 0);
        var satir = (JsonObject)recete.DeepClone();
        satir["firmaAdi"] = Store.Str(firma, "firmaAdi");
        satir["ilNo"] = Store.Int(firma, "ilNo");
        return satir;
    }

    private List<JsonObject> PanelReceteleri(JsonObject filter)
    {
        var bas = DateTime.TryParse(Store.Str(filter, "baslangicTarihi"), out var b) ? b : DateTime.MinValue;
        var bit = DateTime.TryParse(Store.Str(filter, "bitisTarihi"), out var e) ? e : DateTime.MaxValue;
        return _store.All("recete").Select(PanelSatiri)
            .Where(x => Store.Int(filter, "ilNo") is not { } il || Store.Int(x, "ilNo") == il)
            .Where(x => Store.Int(filter, "firmaNo") is not { } f || Store.Int(x, "firmaNo") == f)
            .Where(x => Store.Int(filter, "firmaSubeNo") is not { } s || Store.Int(x, "firmaSubeNo") == s)
            .Where(x => !DateTime.TryParse(Store.Str(x, "tarih"), out var t) || (t >= bas && t <= bit))
            .Where(x => string.IsNullOrWhiteSpace(Store.Str(filter, "search")) || Contains(x, "eReceteNumara", Store.Str(filter, "search"))
                        || Contains(x, "hastaAdSoyad", Store.Str(filter, "search")))
            .ToList();
    }

    private void MapPrescriptionPanel()
    {
        _app.MapPost("RecetePanelListe", async (HttpRequest r) =>
        {
            var body = await Body(r);
            return Env(Store.Page(PanelReceteleri(body), Obj(("currentPage", Store.Int(body, "currentPage")), ("pageSize", Store.Int(body, "pageSize")))));
        });
        _app.MapPost("RecetePanelOzet", async (HttpRequest r) =>
        {
            var receteler = PanelReceteleri(await Body(r));
            return Env(Obj(("receteSayisi", receteler.Count), ("toplamTutar", receteler.Sum(x => x["toplamTutar"]?.GetValue<decimal>() ?? 0)),
                ("firmaSayisi", receteler.Select(x => Store.Int(x, "firmaNo")).Distinct().Count())));
        });
        _app.MapPost("RecetePanelDetayla/{id:int}", (int id) => _store.Get("recete", id) is { } x ? Env(PanelSatiri(x)) : Missing("Reçete"));
        _app.MapPost("RecetePanelIller", () => Env(Arr(PanelReceteleri(new JsonObject()).Select(x => Store.Int(x, "ilNo")).OfType<int>().Distinct()
            .Select(il => Obj(("id", il), ("ad", IlAdi(il)))))));
        _app.MapPost("RecetePanelFirmalar/{ilNo:int?}", (int? ilNo) => Env(Arr(PanelReceteleri(Obj(("ilNo", ilNo))).Select(x => Store.Int(x, "firmaNo")).Distinct()
            .Select(no => Obj(("id", no), ("ad", Store.Str(_store.Get("firma", no ?? 0), "firmaAdi")))))));
        _app.MapPost("RecetePanelSubeler/{firmaNo:int}", (int firmaNo) => Env(Arr(_store.All("firmaSube").Where(s => Store.Int(s, "firmaNo") == firmaNo)
            .Select(s => Obj(("id", Store.Int(s, "id")), ("ad", Store.Str(s, "subeAdi")))))));

        _app.MapPost(ApiRoutes.FirmaManuelVademecumIllerPath, () => Env(Arr(_store.All("firma").Select(f => Store.Int(f, "ilNo")).OfType<int>().Distinct()
            .Select(il => Obj(("no", il), ("ad", IlAdi(il)))))));
        _app.MapPost(ApiRoutes.FirmaManuelVademecumIlcelerPath, async (HttpRequest r) => Env(Ilceler(Store.Int(await Body(r), "ilNo") ?? 0)));
        _app.MapPost(ApiRoutes.FirmaManuelVademecumFirmalarPath, async (HttpRequest r) =>
        {
            var body = await Body(r);
            var firmalar = _store.All("firma")
                .Where(f => (Store.Int(body, "ilNo") is not { } il || Store.Int(f, "ilNo") == il) && (Store.Int(body, "ilceNo") is not { } ilce || Store.Int(f, "ilceNo") == ilce))
                .Select(f => Obj(("id", Store.Int(f, "id")), ("firmaAdi", Store.Str(f, "firmaAdi")), ("ilAdi", IlAdi(Store.Int(f, "ilNo"))),
                    ("receteSayisi", _store.All("recete").Count(x => Store.Int(x, "firmaNo") == Store.Int(f, "id")))));
            return Env(Store.Page(firmalar, Obj(("search", Store.Str(body, "search")), ("page", Store.Int(body, "page")), ("pageSize", Store.Int(body, "pageSize")))));
        });
        _app.MapPost(ApiRoutes.FirmaManuelVademecumRecetelerPath, async (HttpRequest r) =>
        {
            var firmaNo = Store.Int(await Body(r), "firmaNo");
            return Env(Obj(("firmaNo", firmaNo), ("receteler", Arr(_store.All("recete").Where(x => Store.Int(x, "firmaNo") == firmaNo)
                .Select(x => Obj(("receteNo", Store.Int(x, "id")), ("eReceteNumara", Store.Str(x, "eReceteNumara")), ("tarih", x["tarih"]),
                    ("gonderildi", Store.Bool(x, "gonderildi"))))))));
        });
        _app.MapPost(ApiRoutes.FirmaManuelVademecumBaslatGonderimPath, async (HttpRequest r) =>
        {
            var firmaNo = Store.Int(await Body(r), "firmaNo") ?? 0;
            return _store.Get("firma", firmaNo) == null ? Missing("Firma")
                : Env(Gonder(_store.All("recete").Where(x => Store.Int(x, "firmaNo") == firmaNo && !Store.Bool(x, "gonderildi")).ToList()).FirstOrDefault()
                      ?? Obj(("firmaNo", firmaNo), ("durum", "GonderilecekReceteYok")));
        });
        _app.MapPost(ApiRoutes.FirmaManuelVademecumBaslatSecilenReceteleriGonderPath, async (HttpRequest r) =>
        {
            var body = await Body(r);
            var firmaNo = Store.Int(body, "firmaNo");
            var receteler = Ints(body["receteNoListesi"]).Select(no => _store.Get("recete", no)).OfType<JsonObject>()
                .Where(x => Store.Int(x, "firmaNo") == firmaNo).ToList();
            return receteler.Count == 0 ? Env(null, "Seçilen reçeteler bulunamadı.", false) : Env(Arr(Gonder(receteler)));
        });
        _app.MapPost(ApiRoutes.FirmaManuelVademecumGonderimDurumPath, async (HttpRequest r) =>
        {
            var firmaNo = Store.Int(await Body(r), "firmaNo");
            return Env(_store.All("gonderim").LastOrDefault(x => Store.Int(x, "firmaNo") == firmaNo) ?? Obj(("firmaNo", firmaNo), ("durum", "Yok")));
        });
    }

    /// <summary>Marks the prescriptions sent and records one send per firm they belong to.</summary>
    private List<JsonObject> Gonder(List<JsonObject> receteler) => receteler.GroupBy(x => Store.Int(x, "firmaNo")).Select(g =>
    {
        var baslama = DateTime.UtcNow;
        var gonderilen = g.Count(x => _store.Update("recete", Store.Int(x, "id")!.Value, Obj(("gonderildi", true))) != null);
        return _store.Add("gonderim", Obj(("firmaNo", g.Key), ("durum", "Tamamlandi"), ("toplamRecete", g.Count()), ("gonderilenRecete", gonderilen),
            ("baslamaTarihi", baslama), ("bitisTarihi", DateTime.UtcNow)));
    }).ToList();

    // ----- Legacy data sync from the SQLite file named in the settings -----

    private JsonObject? _sonCalisma;
    private CancellationTokenSource? _calismaIptal;

    private SqliteConnection? Kaynak()
    {
        var path = Path.Combine(AppContext.BaseDirectory, _config["LegacySync:SourcePath"] ?? "legacy.db");
        if (!File.Exists(path))
            return null;
        var conn = new SqliteConnection($"Data Source={path};Mode=ReadOnly;Pooling=False");
        conn.Open();
        return conn;
    }

    private static string Tablo(string name) => $"\"{name.Replace("\"", "\"\"")}\"";

    private Dictionary<string, long>? KaynakTablolari()
    {
        using var conn = Kaynak();
        if (conn == null)
            return null;
        var tablolar = new List<string>();
        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%' ORDER BY name;";
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
                tablolar.Add(reader.GetString(0));
        }
        return tablolar.ToDictionary(t => t, t =>
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = $"SELECT COUNT(*) FROM {Tablo(t)};";
            return (long)cmd.ExecuteScalar()!;
        });
    }

    private IResult KaynakTest()
    {
        var tablolar = KaynakTablolari();
        return Env(Obj(("basarili", tablolar != null), ("mesaj", tablolar == null ? "Eski veri kaynağı bulunamadı." : "Eski veri kaynağına bağlanıldı."),
            ("tabloSayisi", tablolar?.Count ?? 0)), success: tablolar != null);
    }

    private void MapLegacySync()
    {
        _app.MapGet("legacy-sync/test-source", KaynakTest);
        _app.MapPost("/api/clients/menuler/sinav/sync-test-source", KaynakTest);
        _app.MapPost("legacy-sync/dry-run", async (HttpRequest r) =>
        {
            var istenen = Strings((await Body(r))["tablolar"]);
            if (KaynakTablolari() is not { } tablolar)
                return Env(null, "Eski veri kaynağı bulunamadı.", false);
            return Env(Obj(("tablolar", Arr(tablolar.Where(t => istenen.Count == 0 || istenen.Contains(t.Key, StringComparer.OrdinalIgnoreCase))
                .Select(t => Obj(("tablo", t.Key), ("satirSayisi", t.Value)))))));
        });
        _app.MapPost("legacy-sync/start", async (HttpRequest r) =>
        {
            var istenen = Strings((await Body(r))["tablolar"]);
            if (KaynakTablolari() is not { } tablolar)
                return Env(null, "Eski veri kaynağı bulunamadı.", false);
            var runId = Guid.NewGuid();
            var secilen = tablolar.Keys.Where(t => istenen.Count == 0 || istenen.Contains(t, StringComparer.OrdinalIgnoreCase)).ToList();
            var calisma = Obj(("runId", runId), ("durum", "Calisiyor"), ("islenenTablo", 0), ("toplamTablo", secilen.Count),
                ("baslamaTarihi", DateTime.UtcNow), ("bitisTarihi", null));
            var iptal = new CancellationTokenSource();
            lock (_store.Gate)
                (_sonCalisma, _calismaIptal) = (calisma, iptal);
            _ = Task.Run(() => Aktar(calisma, secilen, iptal.Token));
            return Env(Obj(("runId", runId)));
        });
        _app.MapGet(BRIVETIX.ApiClient.Constants.ApiEndpoints.Legacy.SyncStatus, () =>
        {
            lock (_store.Gate)
                return Env(_sonCalisma?.DeepClone() ?? Obj(("durum", "Yok")));
        });
        _app.MapPost("legacy-sync/cancel", (Guid runId) =>
        {
            lock (_store.Gate)
            {
                if (_sonCalisma == null || Store.Str(_sonCalisma, "runId") != runId.ToString())
                    return Missing("Çalışma");
                if (Store.Str(_sonCalisma, "durum") == "Calisiyor")
                {
                    _calismaIptal!.Cancel();
                    _sonCalisma["durum"] = "IptalEdildi";
                    _sonCalisma["bitisTarihi"] = DateTime.UtcNow;
                }
                return Env(_sonCalisma.DeepClone());
            }
        });
    }

    /// <summary>Reads each chosen table of the source into a collection of its own, counting the tables done, until cancelled.</summary>
    private void Aktar(JsonObject calisma, List<string> tablolar, CancellationToken iptal)
    {
        using var conn = Kaynak()!;
        foreach (var tablo in tablolar)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = $"SELECT * FROM {Tablo(tablo)};";
                using var reader = cmd.ExecuteReader();
                while (!iptal.IsCancellationRequested && reader.Read())
                    _store.Add($"legacy:{tablo}", Obj(Enumerable.Range(0, reader.FieldCount)
                        .Select(i => (reader.GetName(i), reader.IsDBNull(i) ? null : reader.GetValue(i))).ToArray()));
            }
            lock (_store.Gate)
            {
                if (iptal.IsCancellationRequested)
                    return;
                calisma["islenenTablo"] = Store.Int(calisma, "islenenTablo") + 1;
            }
        }
        lock (_store.Gate)
        {
            if (iptal.IsCancellationRequested)
                return;
            calisma["durum"] = "Tamamlandi";
            calisma["bitisTarihi"] = DateTime.UtcNow;
        }
    }
}
