/*
 * Tests the installation-facing calls keyed by IstemciAnahtar together with the panel calls that
 * read the same records by firm, province and district. DesktopClientFixture adds one setting
 * pointing LegacySync:SourcePath at a new temp file name; the file exists only while
 * LegacyDataSync creates and then deletes it. Installation gives each firm IlNo and IlceNo = IlNo
 * * 100 + 1, so panel filters by province and district find it, and each test uses its own key and
 * province number (6, 35, 34) so that Single and count checks see only its own records.
 * Prescription records all come from Recete, so only key, number and total vary.
 */
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models.Requests;
using Microsoft.Data.Sqlite;

namespace BRIVETIX.Tests;

/// <summary>The stand-in with a legacy source file of its own.</summary>
public sealed class DesktopClientFixture : StandInFixture
{
    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so each fixture instance gets a file
    /// name of its own.
    /// </summary>
    public string LegacySource { get; } = Path.Combine(Path.GetTempPath(), $"brivetix-legacy-{Guid.NewGuid():N}.db");
    /// <summary>
    /// Passed to the hosted service as a command-line setting in the form --Section:Key=value.
    /// </summary>
    protected override string[] Settings => [$"--LegacySync:SourcePath={LegacySource}"];
}

/// <summary>The desktop client's calls and the panels over its prescriptions.</summary>
public class DesktopClientTests(DesktopClientFixture api) : IClassFixture<DesktopClientFixture>
{
    private async Task<(IBrivetixApiClient Client, int FirmaNo)> Installation(string key, int ilNo = 34)
    {
        var client = api.Client();
        // The district number comes from the province number: 6 gives 601, 35 gives 3501, the
        // value the firm query in ManualSendingToVademecum filters on.
        var firmaNo = (await client.CreateFirmaAsync(new CreateFirmaRequest { FirmaAdi = $"{key} Eczanesi", IlNo = ilNo, IlceNo = ilNo * 100 + 1 })).Data!.Id;
        await client.CreateIstemciAsync(new CreateIstemciRequest { FirmaNo = firmaNo, IstemciAdi = key, IstemciAnahtar = key });
        return (client, firmaNo);
    }

    /// <summary>
    /// Fixed patient, date and a single drug line with Adet 1; only the installation key,
    /// e-prescription number and total change between calls.
    /// </summary>
    private static ClientReceteKaydetRequest Recete(string key, string numara, decimal tutar) => new()
    {
        IstemciAnahtar = key, EReceteNumara = numara, HastaAdSoyad = "Zeynep Ak", Tarih = new DateTime(2026, 12, 1), ToplamTutar = tutar,
        Ilaclar = [new ClientReceteKaydetRequest.ClientReceteIlacItem { Barkod = "8690001", IlacAdi = "Parasetamol", Adet = 1 }],
    };

    [Fact]
    public async Task PrescriptionsSavedByTheClientAndThePanel()
    {
        var (client, firmaNo) = await Installation("r-1", 6);
        // Both records share the same Tarih, and the list returns the later save ("7T9X") first.
        var no = (await client.SaveClientReceteAsync(Recete("r-1", "2K4P", 120.50m))).Data!.ReceteNo;
        await client.SaveClientReceteAsync(Recete("r-1", "7T9X", 30m));
        Assert.Equal("Parasetamol", Assert.Single((await client.GetClientReceteByIdAsync("r-1", no)).Data!.Ilaclar).IlacAdi);
        Assert.Equal(["7T9X", "2K4P"], (await client.GetClientReceteListeAsync("r-1")).Data!.Select(r => r.EReceteNumara));
        // A valid ReceteNo read with another key ("baska") gets 404, so a record is readable only
        // through its own installation's key.
        Assert.Equal(404, (await Assert.ThrowsAsync<ApiException>(() => client.GetClientReceteByIdAsync("baska", no))).StatusCode);

        var ozet = (await client.GetRecetePanelOzetAsync(new RecetePanelOzetRequest { FirmaNo = firmaNo })).Data!;
        // Summary for this firm: two records, 120.50 + 30 = 150.50 in total, one firm.
        Assert.Equal((2, 150.50m, 1), (ozet.ReceteSayisi, ozet.ToplamTutar, ozet.FirmaSayisi));
        // The lowercase search "2k4" matches "2K4P" within province 6.
        Assert.Equal("2K4P", Assert.Single((await client.GetRecetePanelListeAsync(new RecetePanelListeRequest { IlNo = 6, Search = "2k4" })).Data!.Items).EReceteNumara);
        Assert.Equal("r-1 Eczanesi", (await client.GetRecetePanelByIdAsync(no)).Data!.FirmaAdi);
        Assert.Contains((await client.GetRecetePanelIllerAsync()).Data!, i => i.Id == 6 && i.Ad == "Ankara");
        Assert.Equal(firmaNo, Assert.Single((await client.GetRecetePanelFirmalarAsync(6)).Data!).Id);
        // Adding a FirmaSube makes it appear in the panel's list for that firm, with SubeAdi as
        // Ad.
        await client.CreateFirmaSubeAsync(new CreateFirmaSubeRequest { FirmaNo = firmaNo, SubeAdi = "Çankaya Şubesi" });
        Assert.Equal("Çankaya Şubesi", Assert.Single((await client.GetRecetePanelSubelerAsync(firmaNo)).Data!).Ad);
    }

    [Fact]
    public async Task ManualSendingToVademecum()
    {
        var (client, firmaNo) = await Installation("v-1", 35);
        var a = (await client.SaveClientReceteAsync(Recete("v-1", "A1", 10m))).Data!.ReceteNo;
        await client.SaveClientReceteAsync(Recete("v-1", "B2", 20m));

        // The service supplies province 35 as "İzmir" and its districts in the order Konak,
        // Bornova.
        Assert.Contains((await client.GetFirmaManuelVademecumIllerAsync()).Data!, i => i.No == 35 && i.Ad == "İzmir");
        Assert.Equal(["Konak", "Bornova"], (await client.GetFirmaManuelVademecumIlcelerAsync(35)).Data!.Select(i => i.Ad));
        // Page 1 of size 10, filtered by province 35, district 3501 and search "v-1"; ReceteSayisi
        // 2 counts both saves, and v-2 does not exist yet.
        var firma = Assert.Single((await client.GetFirmaManuelVademecumFirmalarAsync(35, 3501, "v-1", 1, 10)).Data!.Items);
        Assert.Equal((firmaNo, 2), (firma.Id, firma.ReceteSayisi));

        // A second firm in the same province, whose record checks that a send touches only the
        // firm it names.
        var (_, baskaFirma) = await Installation("v-2", 35);
        var baska = (await client.SaveClientReceteAsync(Recete("v-2", "C3", 30m))).Data!.ReceteNo;
        // The selected send for firmaNo includes baska, which belongs to the other firm; only a is
        // marked sent, B2 and baska stay unsent, and a sorts first as ReceteNo rises in save
        // order.
        Assert.True((await client.FirmaManuelVademecumBaslatSecilenReceteleriGonderAsync(firmaNo, [a, baska])).Success);
        Assert.Equal([true, false], (await client.GetFirmaManuelVademecumRecetelerAsync(firmaNo)).Data!.Receteler.OrderBy(r => r.ReceteNo).Select(r => r.Gonderildi));
        Assert.False(Assert.Single((await client.GetFirmaManuelVademecumRecetelerAsync(baskaFirma)).Data!.Receteler).Gonderildi);
        Assert.True((await client.FirmaManuelVademecumBaslatGonderimAsync(firmaNo)).Success);
        var durum = (await client.FirmaManuelVademecumGonderimDurumAsync(firmaNo)).Data!;
        // The full send counts one record in total and one sent: the single record (B2) still
        // unsent after the selected send.
        Assert.Equal(("Tamamlandi", 1, 1), (durum.Durum, durum.ToplamRecete, durum.GonderilenRecete));
        Assert.All((await client.GetFirmaManuelVademecumRecetelerAsync(firmaNo)).Data!.Receteler, r => Assert.True(r.Gonderildi));
    }

    [Fact]
    public async Task AccountAndSettings()
    {
        var (client, firmaNo) = await Installation("h-1");
        Assert.Equal("h-1 Eczanesi", (await client.GetClientHesapAsync("h-1")).Data!.FirmaAdi);
        // The update by IstemciAnahtar changes the firm record itself, as GetFirmaByIdAsync then
        // shows.
        Assert.True((await client.UpdateClientHesapAsync(new ClientHesapUpdateRequest { IstemciAnahtar = "h-1", FirmaAdi = "Hilal Eczanesi", Telefon = "0212", IlNo = 34 })).Data);
        Assert.Equal("Hilal Eczanesi", (await client.GetFirmaByIdAsync(firmaNo)).Data!.FirmaAdi);
        Assert.Equal(3, (await client.GetClientHesapIllerAsync()).Data!.Count);
        Assert.Equal("Kadıköy", (await client.GetClientHesapIlcelerAsync(34)).Data![0].Ad);

        // Seven bytes; each upload reports Boyut as the number of bytes received.
        var jpeg = new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 };
        Assert.Equal(jpeg.Length, (await client.UploadClientProfilFotoAsync("h-1", new MemoryStream(jpeg), "foto.jpg")).Data!.Boyut);
        // This upload takes the key last instead of first; with the first four bytes it reports 4.
        Assert.Equal(4, (await client.UploadClientProfilePhotoAsync(new MemoryStream(jpeg[..4]), "foto.jpg", "h-1")).Data!.Boyut);
        Assert.NotNull((await client.GetClientHesapAsync("h-1")).Data!.ProfilFotoUrl);

        var ayar = new ClientAyarRequest { IstemciAnahtar = "h-1", Ayarlar = [new ClientAyarRequest.ClientAyarItem { Anahtar = "Recete.GonderimAraligiSn", Deger = "45" }] };
        // Saved at firm level, the setting is visible both by key and through GetFirmaAyarAsync
        // with the firm number.
        Assert.True((await client.SaveClientFirmaAyarAsync(ayar)).Data);
        Assert.Contains((await client.GetClientFirmaAyarAsync("h-1")).Data!.Ayarlar, a => a.Anahtar == "Recete.GonderimAraligiSn" && a.Deger == "45");
        Assert.Contains((await client.GetFirmaAyarAsync(firmaNo)).Data!.Ayarlar, a => a.Deger == "45");
        // The Istemci-level save returns 1 as Data for the one item sent.
        Assert.Equal(1, (await client.SaveClientIstemciAyarAsync(ayar)).Data);
        Assert.Contains((await client.GetClientIstemciAyarAsync("h-1")).Data!.Ayarlar, a => a.Deger == "45");

        var defaults = new ClientAyarRequest { IstemciAnahtar = "h-1", Ayarlar = [new() { Anahtar = "Yazici.Varsayilan", Deger = "A4" }, new() { Anahtar = "Sanallastirma.Aktif", Deger = "true" }] };
        // Of the two default keys sent, one is counted as added; Yazici.Varsayilan afterwards
        // reads "A4".
        Assert.Equal(1, (await client.SyncClientAyarDefaultsAsync(defaults)).Data!.EklenenSayisi);
        Assert.Contains((await client.GetClientIstemciAyarAsync("h-1")).Data!.Ayarlar, a => a.Anahtar == "Yazici.Varsayilan" && a.Deger == "A4");
        // A null request comes back as a failed result rather than an exception.
        Assert.False((await client.SyncClientAyarDefaultsAsync(null!)).Success);

        // Values set for the firm are read back through the installation key as MinSn 15 and MaxSn
        // 60; is var always matches here, so the tuple is built from the reply.
        await client.FirmaSetReceteBeklemeAraligiAsync(firmaNo, 15, 60);
        Assert.Equal((15, 60), (await client.GetClientFirmaVeriGonderimAsync("h-1")).Data! is var v ? (v.MinSn, v.MaxSn) : default);
    }

    [Fact]
    public async Task DrugInformationAndFeedback()
    {
        var (client, _) = await Installation("i-1");
        await client.CreateIlacAsync(new CreateIlacRequest { Barkod = "8690009", IlacAdi = "Amoksisilin 1000 mg", Aktif = true });
        // The warning is tied to the drug by putting its barcode in IlacKodu, which is how the
        // bilgilendirme call finds it.
        await client.CreateIlacUyariOnlemAsync(new CreateIlacUyariOnlemRequest { IlacKodu = "8690009", Aciklama = "Penisilin alerjisinde kullanılmaz" });
        Assert.Equal("8690009", Assert.Single((await client.SearchClientIlacAsync(new ClientIlacAraRequest { Search = "amoks", Sayi = 5 })).Data!.Ilaclar).Barkod);
        Assert.Equal(["Penisilin alerjisinde kullanılmaz"], (await client.GetClientIlacBilgilendirmeAsync(new ClientIlacBilgilendirmeRequest { IstemciAnahtar = "i-1", Barkod = "8690009" })).Data!.Uyarilar);

        var save = new ClientIlacTarifOzellestirmeSaveRequest { IstemciAnahtar = "i-1", Barkod = "8690009", Doz = "1x1", Periyot = "12 saat" };
        await client.SaveClientIlacTarifOzellestirmeAsync(save);
        // The same request object is changed and sent again: a second save for the same key and
        // barcode replaces Doz, and the list still holds one record.
        save.Doz = "2x1";
        await client.SaveClientIlacTarifOzellestirmeAsync(save);
        Assert.Equal("2x1", (await client.GetClientIlacTarifOzellestirmeAsync(new ClientIlacTarifOzellestirmeGetRequest { IstemciAnahtar = "i-1", Barkod = "8690009" })).Data!.Doz);
        // KullanimBilgisi joins Doz and Periyot with a space: "2x1" and "12 saat" give "2x1 12
        // saat".
        Assert.Equal("2x1 12 saat", (await client.GetClientIlacKullanimBilgiAsync(new ClientIlacKullanimBilgiRequest { IstemciAnahtar = "i-1", Barkod = "8690009" })).Data!.KullanimBilgisi);
        Assert.Single((await client.GetClientIlacTarifOzellestirmeListeAsync(new ClientIlacTarifOzellestirmeListeRequest { IstemciAnahtar = "i-1" })).Data!.Kayitlar);
        Assert.True((await client.DeleteClientIlacTarifOzellestirmeAsync(new ClientIlacTarifOzellestirmeDeleteRequest { IstemciAnahtar = "i-1", Barkod = "8690009" })).Success);
        await client.SaveClientIlacTarifOzellestirmeAsync(save);
        // Only barcodes with a stored record are counted: "yok" has none, so SilinenSayisi is 1.
        Assert.Equal(1, (await client.BulkDeleteClientIlacTarifOzellestirmeAsync(new ClientIlacTarifOzellestirmeTopluSilRequest { IstemciAnahtar = "i-1", Barkodlar = ["8690009", "yok"] })).Data!.SilinenSayisi);
        Assert.Empty((await client.GetClientIlacTarifOzellestirmeListeAsync(new ClientIlacTarifOzellestirmeListeRequest { IstemciAnahtar = "i-1" })).Data!.Kayitlar);

        var geri = (await client.CreateClientIlacGeriBildirimAsync(new ClientIlacGeriBildirimRequest { IstemciAnahtar = "i-1", Barkod = "8690009", Mesaj = "Kutu hasarlı" })).Data!;
        var durum = (await client.GetClientIlacGeriBildirimDurumAsync(new ClientIlacGeriBildirimDurumRequest { Id = geri.Id })).Data!;
        // The new feedback reads back by Id with Durum "Alindi" and its own message.
        Assert.Equal(("Alindi", "Kutu hasarlı"), (durum.Durum, durum.Mesaj));
    }

    [Fact]
    public async Task LegacyDataSync()
    {
        var client = api.Client();
        // Before the source file exists, the source test reports failure instead of throwing.
        Assert.False((await client.LegacySyncTestSourceAsync()).Success);
        // Pooling=False lets the connection release the file when disposed, so the File.Delete in
        // finally can remove it.
        using (var conn = new SqliteConnection($"Data Source={api.LegacySource};Pooling=False"))
        {
            conn.Open();
            using var cmd = conn.CreateCommand();
            // Two tables, with three rows and one row, which the following counts check.
            cmd.CommandText = "CREATE TABLE Receteler (No INTEGER); INSERT INTO Receteler VALUES (1), (2), (3); CREATE TABLE Ilaclar (No INTEGER); INSERT INTO Ilaclar VALUES (1);";
            cmd.ExecuteNonQuery();
        }
        try
        {
            Assert.Equal(2, (await client.LegacySyncTestSourceAsync()).Data!.TabloSayisi);
            Assert.True((await client.SyncTestSourceLegacyAsync()).Data!.Basarili);
            // The dry run limited to Receteler reports that table alone, with its three rows.
            var kuru = (await client.LegacySyncDryRunAsync(new LegacySyncDryRunRequest { Tablolar = ["Receteler"] })).Data!;
            Assert.Equal(("Receteler", 3), Assert.Single(kuru.Tablolar) is var t ? (t.Tablo, t.SatirSayisi) : default);

            // The sync runs on in the background; status is polled every 50 ms, at most 100 times,
            // while Durum is "Calisiyor".
            var runId = (await client.LegacySyncStartAsync(new LegacySyncStartRequest())).Data!.RunId;
            var durum = (await client.GetLegacySyncStatusAsync()).Data!;
            for (var i = 0; durum.Durum == "Calisiyor" && i < 100; i++, durum = (await client.GetLegacySyncStatusAsync()).Data!)
                await Task.Delay(50);
            // The finished status keeps the started RunId, reports both tables processed and has
            // an end time.
            Assert.Equal((runId, "Tamamlandi", 2, 2), (durum.RunId!.Value, durum.Durum, durum.IslenenTablo, durum.ToplamTablo));
            Assert.NotNull(durum.BitisTarihi);
            // Cancelling a finished run still returns Success and leaves Durum at "Tamamlandi".
            Assert.True((await client.LegacySyncCancelAsync(runId)).Success);
            Assert.Equal("Tamamlandi", (await client.GetLegacySyncStatusAsync()).Data!.Durum);
        }
        finally
        {
            // Runs even when an assertion fails, so no temp file is left behind.
            File.Delete(api.LegacySource);
        }
    }
}
