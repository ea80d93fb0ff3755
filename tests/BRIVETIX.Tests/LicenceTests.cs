/*
 * Covers application updates and their assignment to firms, licence renewal packages, licence
 * orders paid by bank transfer, account creation from firm details, and data sending settings. All
 * of it runs against one shared StandInFixture. Firma creates a firm and, when a key is given, an
 * installation whose name and key are both that key; the client-facing endpoints find a firm
 * through its installation. Zip builds a small package in memory for the upload and verify
 * endpoints. Because the fixture is shared, counts are either measured against a baseline or
 * limited to rows that only one test creates.
 */
using System.IO.Compression;
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using MiniExcelLibs;

namespace BRIVETIX.Tests;

/// <summary>Updates, renewal packages, licence orders, Vademecum accounts, data sending.</summary>
public class LicenceTests(StandInFixture api) : IClassFixture<StandInFixture>
{
    private async Task<int> Firma(IBrivetixApiClient client, string ad, string? ePosta = null, string? istemciAnahtar = null, int? ilNo = null)
    {
        // Every firm gets the same tax number; callers vary only the name, e-mail and province.
        var firmaNo = (await client.CreateFirmaAsync(new CreateFirmaRequest { FirmaAdi = ad, EPosta = ePosta, VergiNumarasi = "1234567890", IlNo = ilNo })).Data!.Id;
        if (istemciAnahtar != null)
            await client.CreateIstemciAsync(new CreateIstemciRequest { FirmaNo = firmaNo, IstemciAdi = istemciAnahtar, IstemciAnahtar = istemciAnahtar });
        return firmaNo;
    }

    private static MemoryStream Zip(params string[] entries)
    {
        var stream = new MemoryStream();
        // leaveOpen is true so that disposing the archive, which writes the zip directory, leaves
        // the memory stream usable. Each entry contains its own name as text.
        using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            foreach (var entry in entries)
                using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                    writer.Write(entry);
        // Rewinds the stream so the caller reads the archive from its first byte.
        stream.Position = 0;
        return stream;
    }

    [Fact]
    public async Task ApplicationUpdates()
    {
        var client = api.Client();
        var firmaNo = await Firma(client, "Atanan Eczanesi", istemciAnahtar: "g-1");
        await Firma(client, "Atanmayan Eczanesi", istemciAnahtar: "g-2");
        var id = (await client.CreateUygulamaGuncellemeAsync(new CreateUygulamaGuncellemeRequest { Surum = "2.1.0", Kanal = "stable", Platform = "windows", Arch = "x64", Aktif = true })).Data!.Id;
        await client.UpdateUygulamaGuncellemeAsync(id, new CreateUygulamaGuncellemeRequest { Surum = "2.1.0", Kanal = "stable", Platform = "windows", Arch = "x64", Aktif = true, Zorunlu = true });
        Assert.True((await client.GetUygulamaGuncellemeByIdAsync(id)).Data!.Zorunlu);
        Assert.Single((await client.GetUygulamaGuncellemeListeAsync(new UygulamaGuncellemeListeRequest { Kanal = "stable" })).Data!.Items);
        Assert.Single((await client.PostUygulamaGuncellemeListeAsync(new UygulamaGuncellemeListeRequest { Search = "2.1" })).Data!.Items);

        var package = Zip("BRIVETIX.exe", "lib/core.dll");
        // The bytes are captured before the stream goes to the upload, so they can be compared
        // with the stored size and with both downloads.
        var bytes = package.ToArray();
        Assert.Equal(bytes.Length, (await client.UploadGuncellemeDosyaAsync(id, package, "paket-2.1.0.zip")).Data!.DosyaBoyutu);
        // Verification lists entry names in the order they were written, including the folder part
        // of lib/core.dll.
        Assert.Equal(["BRIVETIX.exe", "lib/core.dll"], (await client.VerifyUygulamaGuncellemeZipAsync(new MemoryStream(bytes), "paket.zip", id)).Data!.ZipIcerik);
        // Bytes that are not a zip make the verify call report failure instead of throwing.
        Assert.False((await client.VerifyUygulamaGuncellemeZipAsync(new MemoryStream("zip değil"u8.ToArray()), "bozuk.zip", id)).Success);

        var dir = Directory.CreateTempSubdirectory().FullName;
        try
        {
            // The first download picks its own file name inside dir and returns the full path. The
            // second download writes to the exact path it is given.
            Assert.Equal(bytes, File.ReadAllBytes((await client.IndirGuncellemeDosyaAsync(id, "g-1", dir))!));
            Assert.Equal(bytes, File.ReadAllBytes(await client.DownloadGuncellemeDosyaIndirAsync(id, "g-1", Path.Combine(dir, "ikinci.zip"))));
        }
        finally
        {
            Directory.Delete(dir, true);
        }

        Assert.True((await client.FirmaGuncellemeAtaAsync(new FirmaGuncellemeAtamaRequest { GuncellemeNo = id, FirmaNoListesi = [firmaNo] })).Data);
        Assert.Equal(firmaNo, Assert.Single((await client.GetGuncellemeAtamalarAsync(id)).Data!).FirmaNo);
        Assert.Equal([firmaNo], (await client.GetGuncellemeFirmaAtamaFirmaNolarAsync(id, new GuncellemeFirmaAtamaListeRequest())).Data!);
        // "atan" matches both firm names, so the list holds the assigned and the unassigned firm.
        // The expected order assumes the firm created first, the assigned one, has the lower
        // FirmaNo.
        var atama = (await client.GetGuncellemeFirmaAtamaListeAsync(id, new GuncellemeFirmaAtamaListeRequest { Filter = "atan" })).Data!.Items.ToList();
        Assert.Equal([true, false], atama.OrderBy(a => a.FirmaNo).Select(a => a.Atandi));

        // g-1 belongs to the assigned firm and runs 2.0.5, which is older than 2.1.0, so it is
        // offered the mandatory update. g-2's firm is unassigned, and g-1 reporting 2.1.0 is
        // already current, so neither of those gets an update.
        var kontrol = (await client.ClientGuncellemeKontrolAsync("g-1", "2.0.5", "stable")).Data!;
        Assert.True(kontrol is { GuncellemeVar: true, Surum: "2.1.0", Zorunlu: true });
        Assert.False((await client.ClientGuncellemeKontrolAsync("g-2", "2.0.5")).Data!.GuncellemeVar);
        Assert.False((await client.ClientGuncellemeKontrolAsync("g-1", "2.1.0")).Data!.GuncellemeVar);
        // Installer versions are filtered by channel and platform, so the stable Windows build is
        // found while the beta channel is empty.
        Assert.Equal("2.1.0", Assert.Single((await client.GetKurulumSurumlerAsync("stable", "windows")).Data!.Surumler).Surum);
        Assert.Empty((await client.GetKurulumSurumlerAsync("beta")).Data!.Surumler);

        Assert.True((await client.DeleteUygulamaGuncellemeAsync(id)).Data);
        // Asking for a file of an id that has no update returns null rather than throwing.
        Assert.Null(await client.IndirGuncellemeDosyaAsync(id + 1, "g-1", Path.GetTempPath()));
        Assert.Empty((await client.GetUygulamaGuncellemeListeAsync(new UygulamaGuncellemeListeRequest())).Data!.Items);
    }

    [Fact]
    public async Task LicenceRenewalPackages()
    {
        var client = api.Client();
        await Firma(client, "Paket Eczanesi", istemciAnahtar: "p-1");
        // Other tests in this class also create packages, so counts are checked as differences
        // from this baseline, not as fixed numbers.
        var onceki = (await client.GetLisansYenilemePaketListeAsync(new LisansYenilemePaketListeRequest())).Data!.TotalCount;
        var yillik = (await client.CreateLisansYenilemePaketAsync(new SaveLisansYenilemePaketRequest { Ad = "Yıllık", SureAy = 12, Fiyat = 1500m, Aktif = true })).Data!.Id;
        var aylik = (await client.CreateLisansYenilemePaketAsync(new SaveLisansYenilemePaketRequest { Ad = "Aylık", SureAy = 1, Fiyat = 150m, Aktif = true })).Data!.Id;
        Assert.True((await client.UpdateLisansYenilemePaketAsync(aylik, new SaveLisansYenilemePaketRequest { Ad = "Aylık", SureAy = 1, Fiyat = 175m, Aktif = false })).Data);
        Assert.Equal(175m, (await client.GetLisansYenilemePaketByIdAsync(aylik)).Data!.Fiyat);
        Assert.Equal(onceki + 2, (await client.GetLisansYenilemePaketListeAsync(new LisansYenilemePaketListeRequest())).Data!.TotalCount);
        // The installation is offered only active packages, so the monthly package is missing even
        // though it still exists; the update above switched it off.
        var sunulan = (await client.GetClientLisansYenilemePaketlerAsync(new ClientLisansPaketlerRequest { IstemciAnahtar = "p-1" })).Data!.Select(p => p.Id).ToList();
        Assert.Contains(yillik, sunulan);
        Assert.DoesNotContain(aylik, sunulan);
        Assert.True((await client.DeleteLisansYenilemePaketAsync(aylik)).Data);
        Assert.Equal(onceki + 1, (await client.GetLisansYenilemePaketListeAsync(new LisansYenilemePaketListeRequest())).Data!.TotalCount);
    }

    [Fact]
    public async Task LicenceOrdersPaidByBankTransfer()
    {
        var client = api.Client();
        var firmaNo = await Firma(client, "Havale Eczanesi", istemciAnahtar: "h-1");
        var paket = (await client.CreateLisansYenilemePaketAsync(new SaveLisansYenilemePaketRequest { Ad = "Yıllık", SureAy = 12, Fiyat = 1500m, Aktif = true })).Data!.Id;
        var siparis = (await client.CreateClientLisansSiparisAsync(new ClientLisansSiparisOlusturRequest { IstemciAnahtar = "h-1", PaketNo = paket, OdemeYontemi = LisansOdemeYontemi.Havale })).Data!;
        // A bank transfer order starts out waiting for the transfer and takes its amount from the
        // package price, 1500.
        Assert.Equal((LisansSiparisDurum.HavaleBekliyor, 1500m), (siparis.Durum, siparis.Tutar));
        var ikinci = (await client.CreateClientLisansSiparisAsync(new ClientLisansSiparisOlusturRequest { IstemciAnahtar = "h-1", PaketNo = paket, OdemeYontemi = LisansOdemeYontemi.Havale })).Data!.SiparisNo;

        var id = siparis.SiparisNo;
        // Both orders from this test are waiting for transfer. No other test in this class creates
        // orders, so the total is exactly 2.
        Assert.Equal(2, (await client.GetLisansSiparisListeAsync(new LisansHavaleSiparisListeRequest { Durum = LisansSiparisDurum.HavaleBekliyor })).Data!.TotalCount);
        // The order was placed with only an installation key, yet it reports the firm that owns
        // that installation.
        Assert.Equal(firmaNo, (await client.GetLisansSiparisByIdAsync(id)).Data!.FirmaNo);
        Assert.Equal("Yıllık", (await client.GetLisansHavaleSiparisOfisDetailAsync(id)).Data!.PaketAdi);

        var dekont = "%PDF-1.4 dekont"u8.ToArray();
        Assert.Equal("dekont.pdf", (await client.UploadLisansSiparisBelgeAsync(id, new MemoryStream(dekont), "dekont.pdf")).Data!.BelgeDosyaAdi);
        var (stream, type, name) = await client.DownloadLisansSiparisBelgeAsync(id);
        using (var indirilen = new MemoryStream())
        {
            await stream.CopyToAsync(indirilen);
            Assert.Equal(dekont, indirilen.ToArray());
            Assert.Equal(("application/pdf", "dekont.pdf"), (type, name));
        }
        // Deleting the receipt clears its file name on the order. A later download then fails with
        // an ApiException carrying status 404.
        Assert.Null((await client.DeleteLisansSiparisBelgeAsync(id)).Data!.BelgeDosyaAdi);
        Assert.Equal(404, (await Assert.ThrowsAsync<ApiException>(() => client.DownloadLisansSiparisBelgeAsync(id))).StatusCode);

        var ekstre = new MemoryStream();
        // Writes a three-row spreadsheet into the stream. With an id of 5, row one reads "sipariş
        // 5 Havale Eczanesi" for 1500 and matches. Row two reads "sipariş 517", a different order
        // number. Row three names the right order but for 99 instead of 1500.
        ekstre.SaveAs(new[]
        {
            new { Tarih = "01.12.2026", Aciklama = $"Havale sipariş {id} Havale Eczanesi", Tutar = 1500m },
            new { Tarih = "02.12.2026", Aciklama = $"Havale sipariş {id}17", Tutar = 1500m },
            new { Tarih = "03.12.2026", Aciklama = $"Havale sipariş {id}", Tutar = 99m },
        });
        ekstre.Position = 0;
        var kontrol = (await client.VerifyLisansHavaleSiparisExcelAsync(ekstre, "ekstre.xlsx", id)).Data!;
        // Only the first row matches. Its text has a space right after the id, which the other two
        // rows lack.
        Assert.Contains($"sipariş {id} ", Assert.Single(kontrol.EslesenSatirlar));
        // Checking a statement does not change the order; it is still waiting for approval.
        Assert.Equal(LisansSiparisDurum.HavaleBekliyor, kontrol.Durum);
        // Semicolon-separated text named .csv is refused with status 400 instead of being read as
        // a statement.
        Assert.Equal(400, (await Assert.ThrowsAsync<ApiException>(() => client.VerifyLisansHavaleSiparisExcelAsync(new MemoryStream("Tarih;Tutar"u8.ToArray()), "ekstre.csv", id))).StatusCode);

        Assert.Equal(LisansSiparisDurum.Odendi, (await client.OnaylaLisansSiparisAsync(id)).Data!.Durum);
        var red = (await client.ReddetLisansSiparisAsync(ikinci, new ReddetLisansHavaleSiparisRequest { Neden = "Ödeme bulunamadı" })).Data!;
        Assert.Equal((LisansSiparisDurum.HavaleReddedildi, "Ödeme bulunamadı"), (red.Durum, red.ReddetmeNedeni));
        // Once rejected, the second order can no longer be approved.
        Assert.False((await client.OnaylaLisansSiparisAsync(ikinci)).Success);
    }

    [Fact]
    public async Task VademecumAccountsOfFirms()
    {
        var client = api.Client();
        // Only the first firm has an e-mail. Both are in province 6, so the province filters below
        // see both firms.
        var hazir = await Firma(client, "Hazır Eczanesi", ePosta: "hazir@example.com", ilNo: 6);
        var eksik = await Firma(client, "Eksik Eczanesi", ilNo: 6);
        Assert.True((await client.VademecumOlusturHesapAsync(hazir)).Success);
        // Without an e-mail the account cannot be created. The firm is then recorded under the
        // EPostaEksik error type, which the lists below filter on.
        Assert.False((await client.VademecumOlusturHesapAsync(eksik)).Success);

        Assert.Equal(hazir, Assert.Single((await client.GetVademecumHesabiOlanlarAsync(6, null, null, 1, 10)).Data!.Items).Id);
        Assert.Equal(eksik, Assert.Single((await client.GetVademecumHesabiOlmayanlarAsync(6, null, "eksik", 1, 10)).Data!.Items).Id);
        // The row of the firm that failed carries the province name for its IlNo.
        Assert.Equal("Ankara", Assert.Single((await client.GetVademecumOlusturulamayanlarAsync(null, null, "EPostaEksik", null, 1, 10)).Data!.Items).IlAdi);
        Assert.Single((await client.GetVademecumHesapYonetimiListAsync(hataTipi: "EPostaEksik")).Data!.Items);
        Assert.Equal(("EPostaEksik", 1), Assert.Single((await client.GetVademecumHataTipiGruplariAsync()).Data!.Gruplar) is var g ? (g.HataTipi, g.Sayi) : default);
        Assert.Equal("EPostaEksik", (await client.GetVademecumHataDetayAsync(eksik)).Data!.HataTipi);

        Assert.True((await client.VademecumGuncelleFirmaBilgiAsync(eksik, "0312 000 00 00", "0555 000 00 00", "eksik@example.com", "9876543210")).Data);
        Assert.Equal("eksik@example.com", (await client.GetVademecumFirmaBilgiAsync(eksik)).Data!.EPosta);
        // With its details now filled in, the firm that failed before succeeds, so both firms have
        // accounts and the unfiltered total becomes 2.
        Assert.True((await client.VademecumOlusturHesapAsync(eksik)).Success);
        Assert.Equal(2, (await client.GetVademecumHesabiOlanlarAsync(null, null, null, 1, 10)).Data!.TotalCount);
        // An unknown firm number makes the read fail rather than return empty details.
        Assert.False((await client.GetVademecumFirmaBilgiAsync(999)).Success);
    }

    [Fact]
    public async Task FirmsDataSendingSettings()
    {
        var client = api.Client();
        var a = await Firma(client, "Gönderen Eczanesi", ilNo: 35);
        var b = await Firma(client, "Bekleyen Eczanesi", ilNo: 35);
        // Only a gets an active licence, running from today for six months.
        await client.CreateFirmaLisansAsync(new CreateFirmaLisansRequest { FirmaNo = a, BaslangicTarihi = DateTime.Today, BitisTarihi = DateTime.Today.AddMonths(6), Aktif = true });

        Assert.True((await client.FirmaToggleVeriGonderimAsync(a, true)).Data);
        Assert.True((await client.FirmaSetReceteBeklemeAraligiAsync(a, 30, 90)).Data);
        Assert.True((await client.FirmaSetReceteTarihFiltresiAsync(a, new DateTime(2026, 1, 15))).Data);
        // a, with sending on, a 30–90 second range and a prescription date filter, is the only
        // province 35 firm under "aktif". b, with none of these, is the only one under "yok".
        var satir = Assert.Single((await client.GetFirmaVeriGonderimListeAsync(35, "aktif")).Data!.Firmalar);
        Assert.True(satir is { VeriGonderebilir: true, MinSn: 30, MaxSn: 90 });
        Assert.Equal(new DateTime(2026, 1, 15), satir.ReceteTarihFiltresi);
        Assert.Equal(b, Assert.Single((await client.GetFirmaVeriGonderimListeAsync(35, "yok")).Data!.Firmalar).Id);

        // 999 is not a firm, so only a and b are changed and the count is 2.
        Assert.Equal(2, (await client.FirmaTopluVeriGonderimAyarAsync(false, [a, b, 999])).Data);
        // Null arguments leave those settings unchanged. b gets a minimum of 5 while its maximum
        // stays null, and a keeps the maximum of 90 set earlier.
        Assert.Equal(1, (await client.FirmaTopluGonderimAyarlariAsync(null, 5, null, null, [b])).Data);
        var liste = (await client.GetFirmaVeriGonderimListeAsync(35, null)).Data!.Firmalar;
        // In this class, province 35 holds only this test's firms, so every listed firm must show
        // sending turned off.
        Assert.All(liste, f => Assert.False(f.VeriGonderebilir));
        Assert.Equal((5, (int?)null), liste.Single(f => f.Id == b) is var s ? (s.MinSn, s.MaxSn) : default);
        Assert.Equal(90, liste.Single(f => f.Id == a).MaxSn);
        Assert.Equal([a, b], (await client.GetVeriGonderimListesiAsync(35, null)).Data!.Firmalar.Select(f => f.Id).Order());
    }
}
