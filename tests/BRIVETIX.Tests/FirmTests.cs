/*
 * Exercises create, update, read, list and delete for firms, branches, installations, licences and
 * dealers, plus the settings and flag endpoints attached to them. All tests share one
 * StandInFixture, so rows made by one test are visible to the others. Each test uses its own firm
 * number or names so that its Single, Empty and count checks see only its own rows. A call
 * expected to fail is checked through Success instead of an exception.
 */
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.Tests;

/// <summary>Firms, branches, installations, licences and dealers.</summary>
public class FirmTests(StandInFixture api) : IClassFixture<StandInFixture>
{
    /// <summary>
    /// Wraps a single key/value pair in the settings request that both firm and installation
    /// settings updates take.
    /// </summary>
    private static SaveAyarDegerleriRequest Ayar(string anahtar, string deger) =>
        new() { Ayarlar = [new SaveAyarDegerleriRequest.AyarDegerItem { Anahtar = anahtar, Deger = deger }] };

    [Fact]
    public async Task FirmsAndTheirSettings()
    {
        var client = api.Client();
        var id = (await client.CreateFirmaAsync(new CreateFirmaRequest { FirmaAdi = "Merkez Eczanesi", IlNo = 6 })).Data!.Id;
        Assert.True((await client.UpdateFirmaAsync(id, new CreateFirmaRequest { FirmaAdi = "Yeni Merkez Eczanesi", IlNo = 6 })).Data);
        Assert.Equal("Yeni Merkez Eczanesi", (await client.GetFirmaByIdAsync(id)).Data!.FirmaAdi);
        // The search text is lower-case while the stored name is not, so the firm list search
        // ignores case.
        Assert.Contains((await client.GetFirmaListeAsync(new FirmaListeRequest { Search = "yeni merkez" })).Data!.Items, f => f.Id == id);

        await client.UpdateFirmaAyarAsync(id, Ayar("Recete.GonderimAraligiSn", "90"));
        Assert.Contains((await client.GetFirmaAyarAsync(id)).Data!.Ayarlar, a => a.Anahtar == "Recete.GonderimAraligiSn" && a.Deger == "90");

        Assert.True((await client.DeleteFirmaAsync(id)).Data);
        // After the delete, the same search returns nothing, so a deleted firm drops out of the
        // list.
        Assert.Empty((await client.GetFirmaListeAsync(new FirmaListeRequest { Search = "yeni merkez" })).Data!.Items);
    }

    [Fact]
    public async Task FirmBranches()
    {
        var client = api.Client();
        // Firm number 7 is used only in this test, so the list filtered by it holds exactly this
        // branch.
        var sube = (await client.CreateFirmaSubeAsync(new CreateFirmaSubeRequest { FirmaNo = 7, SubeAdi = "Kadıköy Şubesi", Aktif = true })).Data!;
        Assert.True((await client.UpdateFirmaSubeAsync(sube.Id, new CreateFirmaSubeRequest { FirmaNo = 7, SubeAdi = "Moda Şubesi", Aktif = true })).Data);
        Assert.Equal("Moda Şubesi", (await client.GetFirmaSubeByIdAsync(sube.Id)).Data!.SubeAdi);
        Assert.Single((await client.GetFirmaSubeListeAsync(new FirmaSubeListeRequest { FirmaNo = 7 })).Data!.Items);
        Assert.True((await client.DeleteFirmaSubeAsync(sube.Id)).Data);
        // Reading a deleted branch reports failure through Success rather than throwing.
        Assert.False((await client.GetFirmaSubeByIdAsync(sube.Id)).Success);
    }

    [Fact]
    public async Task InstallationsAndTheirSettings()
    {
        var client = api.Client();
        var istemci = (await client.CreateIstemciAsync(new CreateIstemciRequest { FirmaNo = 3, IstemciAdi = "Kasa 1", IstemciAnahtar = "k-1" })).Data!;
        await client.UpdateIstemciAsync(istemci.Id, new CreateIstemciRequest { FirmaNo = 3, IstemciAdi = "Kasa 2", IstemciAnahtar = "k-1" });
        Assert.Equal("Kasa 2", (await client.GetIstemciByIdAsync(istemci.Id)).Data!.IstemciAdi);
        Assert.Single((await client.GetIstemciListeAsync(new IstemciListeRequest { FirmaNo = 3 })).Data!.Items);

        // Before any update, the installation already reports defaults: exactly one setting in the
        // Sanallastirma category, set to "false", and nothing in any other category.
        var defaults = (await client.GetIstemciAyarAsync(istemci.Id)).Data!.Ayarlar;
        Assert.Equal("false", Assert.Single(defaults, a => a.Kategori == "Sanallastirma").Deger);
        Assert.All(defaults, a => Assert.Equal("Sanallastirma", a.Kategori));
        await client.UpdateIstemciAyarAsync(istemci.Id, Ayar("Sanallastirma.Aktif", "true"));
        Assert.Contains((await client.GetIstemciAyarAsync(istemci.Id)).Data!.Ayarlar, a => a.Anahtar == "Sanallastirma.Aktif" && a.Deger == "true");

        Assert.True((await client.DeleteIstemciAsync(istemci.Id)).Data);
        Assert.Empty((await client.GetIstemciListeAsync(new IstemciListeRequest { FirmaNo = 3 })).Data!.Items);
    }

    [Fact]
    public async Task FirmLicences()
    {
        var client = api.Client();
        var bitis = new DateTime(2027, 6, 30);
        var lisans = (await client.CreateFirmaLisansAsync(new CreateFirmaLisansRequest { FirmaNo = 4, BaslangicTarihi = new DateTime(2026, 7, 1), BitisTarihi = bitis })).Data!;
        await client.UpdateFirmaLisansAsync(lisans.Id, new CreateFirmaLisansRequest { FirmaNo = 4, BaslangicTarihi = new DateTime(2026, 7, 1), BitisTarihi = bitis.AddYears(1), Aktif = true });
        // Only the end date changes, moved forward by one year, and it reads back exactly as sent.
        Assert.Equal(bitis.AddYears(1), (await client.GetFirmaLisansByIdAsync(lisans.Id)).Data!.BitisTarihi);
        Assert.Single((await client.GetFirmaLisansListeAsync(new FirmaLisansListeRequest { FirmaNo = 4 })).Data!.Items);
        Assert.True((await client.DeleteFirmaLisansAsync(lisans.Id)).Data);
        Assert.Empty((await client.GetFirmaLisansListeAsync(new FirmaLisansListeRequest { FirmaNo = 4 })).Data!.Items);
    }

    [Fact]
    public async Task DealersAndTheirFlags()
    {
        var client = api.Client();
        var a = (await client.CreateBayiAsync(new CreateBayiRequest { BayiAdi = "Ege Bayi", IlNo = 35 })).Data!.Id;
        var b = (await client.CreateBayiAsync(new CreateBayiRequest { BayiAdi = "Marmara Bayi", IlNo = 34 })).Data!.Id;
        await client.UpdateBayiAsync(a, new CreateBayiRequest { BayiAdi = "Ege Bölge Bayi", IlNo = 35 });
        Assert.Equal("Ege Bölge Bayi", (await client.GetBayiByIdAsync(a)).Data!.BayiAdi);
        // Both list endpoints count the same two dealers. The total is exact only because no other
        // test in this class creates dealers.
        Assert.Equal(2, (await client.GetBayiListeAsync(new BayiListeRequest())).Data!.TotalCount);
        Assert.Equal(2, (await client.BayiListeAsync(new BayiListeRequest()))!.Data!.TotalCount);

        await client.BayiVeriGonderebilirAsync(a, true);
        await client.BayiSnAraligiGuncelleAsync(a, 30, 120);
        await client.BayiBilgilendirmeAktarGuncelleAsync(a, new DateTime(2026, 12, 1));
        var bayi = (await client.BayiDetayAsync(a))!.Data!;
        Assert.True(bayi.VeriGonderebilir);
        Assert.Equal((30, 120), (bayi.MinSn, bayi.MaxSn));
        Assert.Equal(new DateTime(2026, 12, 1), bayi.BilgilendirmeAktarTarihi);

        // The bulk update returns the number of dealers it changed, here both.
        Assert.Equal(2, (await client.BayiVeriGonderebilirTopluGuncelleAsync(false, [a, b]))!.Data);
        // Only b is in the id list, so a keeps the false from the previous bulk call while b takes
        // a minSn of 10.
        Assert.Equal(1, (await client.BayiBilgilendirmeAktarTopluGuncelleAsync(null, [b], veriGonderebilir: true, minSn: 10))!.Data);
        Assert.False((await client.GetBayiByIdAsync(a)).Data!.VeriGonderebilir);
        Assert.Equal(10, (await client.GetBayiByIdAsync(b)).Data!.MinSn);
        // "ege" matches "Ege Bölge Bayi" regardless of case but not "Marmara Bayi", so exactly one
        // entry comes back.
        Assert.Equal("Ege Bölge Bayi", Assert.Single((await client.BayiSelectListAsync("ege"))!.Data!).Ad);

        var notice = (await client.CreateBilgilendirmeAsync(new CreateBilgilendirmeRequest { Baslik = "Bayi duyurusu" })).Data!;
        // A notice created through the general endpoint can be read back by its id through the
        // dealer-side detail endpoint.
        Assert.Equal("Bayi duyurusu", (await client.BayiBilgilendirmeDetayAsync(notice.Id))!.Data!.Baslik);
        Assert.True((await client.DeleteBayiAsync(b)).Data);
        // Deleting b leaves only a, so the total falls from 2 to 1.
        Assert.Equal(1, (await client.GetBayiListeAsync(new BayiListeRequest())).Data!.TotalCount);
    }
}
