/*
 * Integration tests that drive the HTTP service hosted by StandInFixture through
 * IBrivetixApiClient, covering Emanet, Reklamlar, Duyurular, Bilgilendirme, EgitimVideo and
 * UserBildirim calls. One fixture instance is shared by every test in the class, so records made
 * in one test stay visible to the others; each test uses its own installation key, and assertions
 * such as Single, Empty or a fixed TotalCount rely on no other test here creating the same kind of
 * record. UserNotifications creates its records with a plain HttpClient posting JSON, then reads
 * them through the client.
 */
using System.Net.Http.Json;
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Bilgilendirme;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.Tests;

/// <summary>Consignments, advertisements, announcements, notices, videos, user notifications.</summary>
public class ContentTests(StandInFixture api) : IClassFixture<StandInFixture>
{
    /// <summary>
    /// Creates a firm named "{key} Eczanesi" and an Istemci whose name and IstemciAnahtar both
    /// equal key; the client-facing calls find the installation by that key.
    /// </summary>
    private async Task<(IBrivetixApiClient Client, int FirmaNo, int IstemciNo)> Installation(string key)
    {
        var client = api.Client();
        var firmaNo = (await client.CreateFirmaAsync(new CreateFirmaRequest { FirmaAdi = $"{key} Eczanesi" })).Data!.Id;
        var istemciNo = (await client.CreateIstemciAsync(new CreateIstemciRequest { FirmaNo = firmaNo, IstemciAdi = key, IstemciAnahtar = key })).Data!.Id;
        return (client, firmaNo, istemciNo);
    }

    [Fact]
    public async Task ConsignmentsGivenByTheClientAreListedAndRead()
    {
        var (client, _, _) = await Installation("emanet-1");
        var given = (await client.CreateClientEmanetVerAsync(new ClientEmanetVerRequest { IstemciAnahtar = "emanet-1", Barkod = "8690001", IlacAdi = "Parasetamol", Adet = 2, AliciFirmaNo = 9 })).Data!;
        Assert.Equal(2, (await client.GetEmanetByIdAsync(given.Id)).Data!.Adet);
        // The lowercase search "parasetamol" finds the item stored as "Parasetamol", so the search
        // ignores case.
        Assert.Equal(given.Id, Assert.Single((await client.GetEmanetListeAsync(new EmanetListeRequest { Search = "parasetamol" })).Data!.Items).Id);
        // An IstemciAnahtar with no installation gets a 404 reply, which the client raises as
        // ApiException.
        Assert.Equal(404, (await Assert.ThrowsAsync<ApiException>(() => client.CreateClientEmanetVerAsync(new ClientEmanetVerRequest { IstemciAnahtar = "yok" }))).StatusCode);
    }

    [Fact]
    public async Task AdvertisementsAndAnnouncements()
    {
        var client = api.Client();
        var reklam = (await client.CreateReklamlarAsync(new CreateReklamlarRequest { Baslik = "Kış kampanyası", Aktif = true })).Data!;
        await client.UpdateReklamlarAsync(reklam.Id, new CreateReklamlarRequest { Baslik = "Bahar kampanyası", Aktif = true });
        Assert.Equal("Bahar kampanyası", (await client.GetReklamlarByIdAsync(reklam.Id)).Data!.Baslik);
        // Single holds only while no other test in this class creates Reklamlar.
        Assert.Single((await client.GetReklamlarListeAsync(new ReklamlarListeRequest())).Data!.Items);
        Assert.True((await client.DeleteReklamlarAsync(reklam.Id)).Data);

        var duyuru = (await client.CreateDuyurularAsync(new CreateDuyurularRequest { Baslik = "Bakım", Icerik = "Gece bakım var" })).Data!;
        await client.UpdateDuyurularAsync(duyuru.Id, new CreateDuyurularRequest { Baslik = "Bakım", Icerik = "Bakım ertelendi" });
        Assert.Equal("Bakım ertelendi", (await client.GetDuyurularByIdAsync(duyuru.Id)).Data!.Icerik);
        // The lowercase search "bakım" still finds the record; the final Empty check shows deleted
        // records leave the list.
        Assert.Single((await client.GetDuyurularListeAsync(new DuyurularListeRequest { Search = "bakım" })).Data!.Items);
        Assert.True((await client.DeleteDuyurularAsync(duyuru.Id)).Data);
        Assert.Empty((await client.GetDuyurularListeAsync(new DuyurularListeRequest())).Data!.Items);
    }

    [Fact]
    public async Task NoticesToFirmsAndClients()
    {
        var (client, firmaNo, istemciNo) = await Installation("bilgi-1");
        // Both notices have Kapsam Firma; the second targets firmaNo + 50, a firm this test never
        // creates, so only the first reaches this installation's own list.
        var firmaya = (await client.CreateBilgilendirmeAsync(new CreateBilgilendirmeRequest { Baslik = "Firmaya not", Kapsam = BilgilendirmeKapsam.Firma, FirmaNo = firmaNo })).Data!;
        var baskasina = (await client.CreateBilgilendirmeAsync(new CreateBilgilendirmeRequest { Baslik = "Başka firma", Kapsam = BilgilendirmeKapsam.Firma, FirmaNo = firmaNo + 50 })).Data!;
        // Update replaces Baslik and Tur, and the returned Data already carries the new Tur.
        var guncel = (await client.UpdateBilgilendirmeAsync(firmaya.Id, new CreateBilgilendirmeRequest { Baslik = "Firmaya uyarı", Kapsam = BilgilendirmeKapsam.Firma, Tur = BilgilendirmeTur.Uyari, FirmaNo = firmaNo })).Data!;
        Assert.Equal(BilgilendirmeTur.Uyari, guncel.Tur);
        // Filtering by Kapsam alone counts both firm notices, whatever their FirmaNo.
        Assert.Equal(2, (await client.GetBilgilendirmeListeAsync(new BilgilendirmeListeRequest { Kapsam = BilgilendirmeKapsam.Firma })).Data!.TotalCount);
        // The firm lookup matches "bilgi-1" inside "bilgi-1 Eczanesi", and the Istemci lookup
        // matches "bilgi" inside the name "bilgi-1".
        Assert.Equal(firmaNo, Assert.Single((await client.GetBilgilendirmeFirmaLookupAsync("bilgi-1"))!.Data!).Id);
        Assert.Equal(istemciNo, Assert.Single((await client.GetBilgilendirmeIstemciLookupAsync("bilgi"))!.Data!).Id);

        // Set and Cancel flip the notice's own Okundu flag, read back through
        // GetBilgilendirmeByIdAsync.
        Assert.True((await client.SetBilgilendirmeOkunduAsync(firmaya.Id)).Data);
        Assert.True((await client.GetBilgilendirmeByIdAsync(firmaya.Id)).Data!.Okundu);
        Assert.True((await client.CancelBilgilendirmeOkunduAsync(firmaya.Id)).Data);
        Assert.False((await client.GetBilgilendirmeByIdAsync(firmaya.Id)).Data!.Okundu);

        // Listing by IstemciAnahtar returns only the notice addressed to this installation's firm,
        // with its updated title as BilgilendirmeAciklama.
        var notice = Assert.Single((await client.GetClientBilgilendirmeListeAsync("bilgi-1"))!.Data!.Items);
        Assert.Equal("Firmaya uyarı", notice.BilgilendirmeAciklama);
        // Mark and Set both take an OkunduMu value; after Set with false, the notice read by id
        // shows Okundu false.
        Assert.True((await client.MarkClientBilgilendirmeOkunduAsync(notice.Id, new ClientBilgilendirmeOkunduRequest { OkunduMu = true })).Data);
        Assert.True(Assert.Single((await client.GetClientBilgilendirmeListeAsync("bilgi-1"))!.Data!.Items).OkunduMu);
        Assert.True((await client.SetClientBilgilendirmeOkunduAsync(notice.Id, new ClientBilgilendirmeOkunduRequest { OkunduMu = false })).Data);
        Assert.False((await client.GetBilgilendirmeByIdAsync(firmaya.Id)).Data!.Okundu);

        Assert.True((await client.DeleteBilgilendirmeAsync(baskasina.Id)).Data);
        // Deleting the other firm's notice leaves one, now with no Kapsam filter.
        Assert.Equal(1, (await client.GetBilgilendirmeListeAsync(new BilgilendirmeListeRequest())).Data!.TotalCount);
    }

    [Fact]
    public async Task TrainingVideosInTheirOrder()
    {
        var client = api.Client();
        var ids = new List<int>();
        // Three videos are created in order; the first Order check shows Sira follows creation
        // order.
        foreach (var baslik in new[] { "Kurulum", "Reçete", "Rapor" })
            ids.Add((await client.CreateEgitimVideoAsync(new SaveEgitimVideoRequest { Baslik = baslik, VideoUrl = $"https://video.example/{baslik}" })).Data!.Id);
        // Sorts by Sira locally, so the checks do not depend on the order the service lists in.
        async Task<List<string>> Order() => (await client.GetEgitimVideoListeAsync(new EgitimVideoListeRequest())).Data!.Items.OrderBy(v => v.Sira).Select(v => v.Baslik).ToList();

        Assert.Equal(["Kurulum", "Reçete", "Rapor"], await Order());
        // Moving the third up swaps it with the second: Kurulum, Rapor, Reçete; then moving
        // Kurulum down gives Rapor, Kurulum, Reçete.
        await client.MoveEgitimVideoUpAsync(ids[2]);
        Assert.Equal(["Kurulum", "Rapor", "Reçete"], await Order());
        await client.MoveEgitimVideoDownAsync(ids[0]);
        Assert.Equal(["Rapor", "Kurulum", "Reçete"], await Order());
        // Rapor is now first, so moving it up again is reported as Success false rather than
        // thrown.
        Assert.False((await client.MoveEgitimVideoUpAsync(ids[2])).Success);
        // The listed ids take the first places in the given order (Reçete, then Kurulum) and the
        // unlisted Rapor follows.
        await client.ReorderEgitimVideolariAsync(new ReorderEgitimVideolariRequest { Ids = [ids[1], ids[0]] });
        Assert.Equal(["Reçete", "Kurulum", "Rapor"], await Order());
        // A Sira set directly is stored as given, here 9, and is not packed down to the next free
        // place.
        await client.UpdateEgitimVideoSiraAsync(ids[1], new UpdateEgitimVideoSiraRequest { Sira = 9 });
        Assert.Equal(9, (await client.GetEgitimVideoByIdAsync(ids[1])).Data!.Sira);

        await client.UpdateEgitimVideoAsync(ids[0], new SaveEgitimVideoRequest { Baslik = "Kurulum 2", VideoUrl = "https://video.example/k2", Sira = 1 });
        Assert.Equal("Kurulum 2", (await client.GetEgitimVideoByIdAsync(ids[0])).Data!.Baslik);
        // After deleting Rapor, TotalCount is 2, which holds only if no other test in this class
        // adds videos.
        Assert.True((await client.DeleteEgitimVideoAsync(ids[2])).Data);
        Assert.Equal(2, (await client.GetEgitimVideoListeAsync(new EgitimVideoListeRequest())).Data!.TotalCount);
    }

    [Fact]
    public async Task UserNotifications()
    {
        // The records are posted as raw JSON to api/v1/UserBildirim; EnsureSuccessStatusCode fails
        // the test on any non-2xx reply.
        using (var http = new HttpClient { BaseAddress = new Uri(api.BaseUrl) })
        {
            (await http.PostAsJsonAsync("api/v1/UserBildirim", new { IstemciAnahtar = "hasta-1", IlacAdi = "Parasetamol 500 mg", IlAdi = "Ankara" })).EnsureSuccessStatusCode();
            (await http.PostAsJsonAsync("api/v1/UserBildirim", new { IstemciAnahtar = "hasta-2", IlacAdi = "İbuprofen", IlAdi = "İzmir" })).EnsureSuccessStatusCode();
        }
        var client = api.Client();
        // The key and the lowercase IlacAdi together narrow the list to hasta-1's record.
        var liste = (await client.GetUserBildirimListeAsync(new UserBildirimListeRequest { IstemciAnahtar = "hasta-1", IlacAdi = "parasetamol" })).Data!;
        var no = Assert.Single(liste.Items).BildirimNo;
        // The POST form of the list call filters by IstemciAnahtar the same way.
        Assert.Single((await client.PostUserBildirimListeAsync(new UserBildirimListeRequest { IstemciAnahtar = "hasta-2" })).Data!.Items);

        Assert.Equal("Ankara", (await client.GetUserBildirimByIdAsync(no)).Data!.IlAdi);
        // The first status change on a record returns true and sets DurumNo to 1, and a second
        // change on it returns false; UpdateUserNotificationStatusAsync still returns true and the
        // record then reads "Okundu".
        Assert.True((await client.UserBildirimOkunmaDurumDegistirAsync(no)).Data);
        Assert.Equal(1, (await client.GetUserBildirimByIdAsync(no)).Data!.DurumNo);
        Assert.False((await client.UserBildirimOkunmaDurumDegistirAsync(no)).Data);
        Assert.True((await client.UpdateUserNotificationStatusAsync(no)).Data);
        Assert.Equal("Okundu", (await client.GetUserBildirimByIdAsync(no)).Data!.DurumAciklama);
    }
}
