/*
 * Drives the catalogue side of the API through a client from the shared StandInFixture: general
 * settings, the cache and its keys, drugs, drug recommendations to firms, and the reference
 * tables. All tests here share one fixture, so Assert.Single, exact counts and empty-list checks
 * hold only while no other test in the class creates the same kind of record. A new test that does
 * so must turn those checks into before-and-after comparisons. Each test creates its own records,
 * updates them, reads them back and deletes most of them.
 */
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.Tests;

/// <summary>General settings, the cache, drugs, recommendations and reference tables.</summary>
public class CatalogTests(StandInFixture api) : IClassFixture<StandInFixture>
{
    [Fact]
    public async Task GeneralSettingsAndCacheServerState()
    {
        var client = api.Client();
        var ayar = (await client.GetGenelAyarListeAsync()).Data!.Ayarlar.Single(a => a.SistemAdi == "DestekEPosta");
        Assert.True((await client.UpdateGenelAyarAsync(ayar.Id, new GenelAyarGuncelleRequest { No = ayar.Id, Deger = "yardim@example.com" })).Data);
        Assert.Equal("yardim@example.com", (await client.GetGenelAyarListeAsync()).Data!.Ayarlar.Single(a => a.Id == ayar.Id).Deger);

        var durum = (await client.GetRedisDurumAsync()).Data!;
        Assert.True(durum.Bagli);
        Assert.Equal("brivetix:", durum.Prefix);
        Assert.True((await client.RedisBaglantiTestAsync()).Success);
        Assert.True((await client.RedisYenidenBaglanAsync()).Success);
    }

    [Fact]
    public async Task CacheKeys()
    {
        var client = api.Client();
        var id = (await client.CreateFirmaAsync(new CreateFirmaRequest { FirmaAdi = "Önbellek Eczanesi" })).Data!.Id;
        await client.CreateBayiAsync(new CreateBayiRequest { BayiAdi = "Önbellek Bayi" });
        // Key made of the cache prefix, the entity name and the id; creating the firm must have
        // stored it.
        var key = $"brivetix:firma:{id}";

        Assert.Contains((await client.GetRedisKeysAsync("brivetix:firma:*", includeTotal: true)).Data!.Items, k => k.Key == key);
        Assert.Contains("Önbellek Eczanesi", (await client.GetRedisKeyDetailAsync(key)).Data!.Deger);
        // Exactly one key under this prefix, the Bayi record just created, which holds only while
        // no other test in the class creates one.
        Assert.Equal(1, (await client.RedisCacheDurumAsync(new RedisCacheDurumRequest { Prefix = "brivetix:bayi" })).Data!.KeySayisi);
        Assert.True((await client.DeleteRedisKeyAsync(key)).Data);
        // Empty only because no other test in this class creates firms.
        Assert.Empty((await client.GetRedisKeysAsync("brivetix:firma:*")).Data!.Items);

        // Each clearing step comes after an update, which must store the firm's key again; without
        // it the delete below and the at-least-one counts would have nothing to remove.
        await client.UpdateFirmaAsync(id, new CreateFirmaRequest { FirmaAdi = "Önbellek Eczanesi 2" });
        Assert.True((await client.DeleteCacheByKeyAsync(key)).Data);
        Assert.Equal(1, (await client.RedisPatternSilAsync(new RedisPatternSilRequest { Pattern = "*bayi*" })).Data!.SilinenSayisi);

        await client.UpdateFirmaAsync(id, new CreateFirmaRequest { FirmaAdi = "Önbellek Eczanesi 3" });
        Assert.True((await client.RedisTemizlePrefixAsync()).Data!.SilinenSayisi >= 1);
        await client.UpdateFirmaAsync(id, new CreateFirmaRequest { FirmaAdi = "Önbellek Eczanesi 4" });
        Assert.True((await client.RedisTemizleTumuAsync()).Data!.SilinenSayisi >= 1);
        // After clearing everything, a status request with no prefix must count zero keys.
        Assert.Equal(0, (await client.RedisCacheDurumAsync(new RedisCacheDurumRequest())).Data!.KeySayisi);
    }

    [Fact]
    public async Task DrugCatalogue()
    {
        var client = api.Client();
        var id = (await client.CreateIlacAsync(new CreateIlacRequest { Barkod = "8690001", IlacAdi = "Parasetamol 500 mg", Aktif = true })).Data!.Id;
        await client.CreateIlacAsync(new CreateIlacRequest { Barkod = "8690002", IlacAdi = "İbuprofen 400 mg", Aktif = true });
        await client.UpdateIlacAsync(id, new CreateIlacRequest { Barkod = "8690001", IlacAdi = "Parasetamol 1000 mg", Aktif = true });
        Assert.Equal("Parasetamol 1000 mg", (await client.GetIlacByIdAsync(id)).Data!.IlacAdi);

        // The search is in lower case while the stored name starts with a capital, so matching
        // must ignore case; one match at one per page gives (1, 1).
        var page = (await client.GetIlacListeAsync(new IlacListeRequest { Search = "parasetamol", PageSize = 1 })).Data!;
        Assert.Equal((1, 1), (page.TotalCount, page.TotalPages));
        // Both drugs at one per page give two pages.
        Assert.Equal(2, (await client.GetIlacListeAsync(new IlacListeRequest { PageSize = 1 })).Data!.TotalPages);
        Assert.True((await client.DeleteIlacAsync(id)).Data);
        Assert.Equal(0, (await client.GetIlacListeAsync(new IlacListeRequest { Search = "parasetamol" })).Data!.TotalCount);
    }

    [Fact]
    public async Task DrugRecommendationsToFirms()
    {
        var client = api.Client();
        var ids = new List<int>();
        foreach (var (ilac, firma) in new[] { (1, 10), (2, 10), (3, 20), (4, 10) })
            ids.Add((await client.CreateIlacFirmaTavsiyeAsync(new CreateIlacFirmaTavsiyeRequest { IlacNo = ilac, FirmaNo = firma, Aciklama = $"tavsiye {ilac}" })).Data!.Id);
        await client.UpdateIlacFirmaTavsiyeAsync(ids[0], new CreateIlacFirmaTavsiyeRequest { IlacNo = 1, FirmaNo = 10, Aciklama = "güncel" });
        Assert.Equal("güncel", (await client.GetIlacFirmaTavsiyeByIdAsync(ids[0])).Data!.Aciklama);

        // Both list methods must filter by firm in the same way: three of the four recommendations
        // belong to firm 10.
        Assert.Equal(3, (await client.GetIlacFirmaTavsiyeListeAsync(new IlacFirmaTavsiyeListeRequest { FirmaNo = 10 })).Data!.TotalCount);
        Assert.Equal(3, (await client.IlacFirmaTavsiyeListeAsync(new IlacFirmaTavsiyeListeRequest { FirmaNo = 10 })).Data!.TotalCount);
        // The ids must come back in creation order, leaving out ids[2], which belongs to firm 20.
        Assert.Equal([ids[0], ids[1], ids[3]], (await client.GetIlacFirmaTavsiyeSecimIdsAsync(new IlacFirmaTavsiyeSecimIdsRequest { FirmaNo = 10 })).Data!);

        Assert.True((await client.DeleteIlacFirmaTavsiyeAsync(ids[0])).Data);
        // ids[0] was already deleted, so the bulk delete must count only the one record it
        // actually removed.
        Assert.Equal(1, (await client.DeleteIlacFirmaTavsiyeBulkAsync(new IlacFirmaTavsiyeTopluSilRequest { Ids = [ids[1], ids[0]] })).Data);
        Assert.Equal(2, (await client.BulkDeleteIlacFirmaTavsiyeAsync(new IlacFirmaTavsiyeTopluSilRequest { Ids = [ids[2], ids[3]] })).Data);
        Assert.Equal(0, (await client.GetIlacFirmaTavsiyeListeAsync(new IlacFirmaTavsiyeListeRequest())).Data!.TotalCount);
    }

    [Fact]
    public async Task DrugReferenceTables()
    {
        var client = api.Client();
        await client.CreateAtcAsync(new CreateAtcRequest { AtcKod = "N02BE01", IlacAdi = "Parasetamol", KategoriAciklama = "Analjezik" });
        // Single holds only while this is the only test in the class that creates ATC entries.
        var atc = Assert.Single((await client.GetAtcListeAsync(new AtcListeRequest())).Data!.Items);
        Assert.True((await client.UpdateAtcAsync(atc.Id, new CreateAtcRequest { AtcKod = "N02BE01", IlacAdi = "Parol", KategoriAciklama = "Analjezik" })).Data);
        Assert.Equal("Parol", (await client.GetAtcByIdAsync(atc.Id)).Data!.IlacAdi);

        await client.CreateDozajTurAsync(new CreateDozajTurRequest { DozajTurKodu = "D1", Turu = "Tablet" });
        var dozajTur = Assert.Single((await client.GetDozajTurListeAsync(new DozajTurListeRequest())).Data!.Items);
        Assert.True((await client.UpdateDozajTurAsync(dozajTur.Id, new CreateDozajTurRequest { DozajTurKodu = "D1", Turu = "Şurup" })).Data);
        Assert.Equal("Şurup", (await client.GetDozajTurByIdAsync(dozajTur.Id)).Data!.Turu);
        Assert.True((await client.DeleteDozajTurAsync(dozajTur.Id)).Data);
        Assert.Empty((await client.GetDozajTurListeAsync(new DozajTurListeRequest())).Data!.Items);

        var yanEtki = (await client.CreateIlacYanEtkiAsync(new CreateIlacYanEtkiRequest { IlacKodu = "8690001", Aciklama = "Baş dönmesi" })).Data!;
        Assert.Equal("Baş dönmesi", (await client.GetIlacYanEtkiByIdAsync(yanEtki.Id)).Data!.Aciklama);
        var uyari = (await client.CreateIlacUyariOnlemAsync(new CreateIlacUyariOnlemRequest { IlacKodu = "8690001", Aciklama = "Aç karnına alınmaz" })).Data!;
        Assert.True((await client.UpdateIlacUyariOnlemAsync(uyari.Id, new CreateIlacUyariOnlemRequest { IlacKodu = "8690001", Aciklama = "Tok karnına" })).Data);
        Assert.True((await client.DeleteIlacUyariOnlemAsync(uyari.Id)).Data);
        // No test in this class creates shelf-life records, so the total must be zero.
        Assert.Equal(0, (await client.GetRafOmruListeAsync(new RafOmruListeRequest())).Data!.TotalCount);
        Assert.True((await client.DeleteAtcAsync(atc.Id)).Data);
        Assert.Empty((await client.GetAtcListeAsync(new AtcListeRequest())).Data!.Items);
    }
}
