using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.Tests;

/// <summary>Connection, sign-in, the dashboard, users, roles and permissions, through a client made by the factory.</summary>
public class AccountTests(StandInFixture api) : IClassFixture<StandInFixture>
{
    private const string Password = "Brivetix.2026";

    [Fact]
    public async Task ConnectAndCheckServer()
    {
        var client = api.Client();
        Assert.True(await client.PingAsync());
        Assert.True(await client.CheckServerConnectionAsync());
        Assert.True((await client.TestRunAsync()).Success);

        var firma = await client.CreateFirmaAsync(new CreateFirmaRequest { FirmaAdi = "Bağlantı Eczanesi" });
        Assert.True((await client.CheckConnectionAsync(firma.Data!.Id)).Success);
        // An id 100 past the created firm must be absent, and the check must report this through
        // Success false rather than throw.
        Assert.False((await client.CheckConnectionAsync(firma.Data.Id + 100)).Success);
        // A client made straight from the factory for an address where nothing answers must return
        // false; the test fails if the call throws instead.
        Assert.False(await BrivetixApiClientFactory.Create("http://127.0.0.1:9").CheckServerConnectionAsync());
    }

    [Fact]
    public async Task SignInValidateAndSignOut()
    {
        var client = api.Client();
        var login = await client.LoginAsync("admin", Password, false);
        Assert.Equal("admin", login.Data!.Username);
        Assert.Contains("firma.liste", login.Data.Permissions);

        client.SetBearerToken(login.Data.Token);
        Assert.True((await client.ValidateTokenAsync()).Success);
        Assert.True((await client.RecordPanelLogoutAsync()).Success);

        client.SetBearerToken("uydurma-token");
        // A token the server never issued must throw ApiException with 401, unlike the
        // Success-false answer of the connection check.
        Assert.Equal(401, (await Assert.ThrowsAsync<ApiException>(() => client.ValidateTokenAsync())).StatusCode);
    }

    [Fact]
    public async Task DashboardCountsWhatIsStored()
    {
        var client = api.Client();
        // Only differences from this first reading are asserted, so records left by other tests in
        // the class do not change the outcome.
        var before = (await client.GetDashboardOzetAsync()).Data!;
        var firma = await client.CreateFirmaAsync(new CreateFirmaRequest { FirmaAdi = "Sayım Eczanesi" });
        await client.CreateIstemciAsync(new CreateIstemciRequest { FirmaNo = firma.Data!.Id, IstemciAdi = "Kasa", IstemciAnahtar = "sayim-1" });
        await client.CreateFirmaLisansAsync(new CreateFirmaLisansRequest { FirmaNo = firma.Data.Id, BaslangicTarihi = DateTime.Today, BitisTarihi = DateTime.Today.AddYears(1), Aktif = true });

        var after = (await client.GetDashboardOzetAsync()).Data!;
        Assert.Equal(before.FirmaSayisi + 1, after.FirmaSayisi);
        Assert.Equal(before.IstemciSayisi + 1, after.IstemciSayisi);
        Assert.Equal(before.AktifLisansSayisi + 1, after.AktifLisansSayisi);
        // Only a lower bound, because UsersRolesAndPermissions may already have added users
        // through the shared fixture.
        Assert.True(after.KullaniciSayisi >= 1);
    }

    [Fact]
    public async Task UsersRolesAndPermissions()
    {
        var client = api.Client();
        var created = await client.CreateUserAsync(new CreateUserRequest { Username = "ayse", AdSoyad = "Ayşe Kaya", Password = "gizli-1", RoleId = 2, Aktif = true });
        var id = created.Data!.Id;
        await client.UpdateUserAsync(id, new UpdateUserRequest { Username = "ayse", AdSoyad = "Ayşe Demir", RoleId = 2, Aktif = true });
        Assert.Equal("Ayşe Demir", (await client.GetUserByIdAsync(id)).Data!.AdSoyad);
        Assert.Contains((await client.GetUsersAsync()).Data!, u => u.Id == id);
        Assert.Contains((await client.GetRolesAsync()).Data!, r => r.Id == 2);
        Assert.Contains(id, (await client.GetUserIdsByRoleAsync(2)).Data!);
        Assert.NotEmpty((await client.GetPermissionCatalogAsync()).Data!);

        // The role's list is replaced, not merged: it must read back as exactly these two keys in
        // this order.
        await client.UpdateRolePermissionsAsync(2, ["firma.liste", "rapor.liste"]);
        Assert.Equal(["firma.liste", "rapor.liste"], (await client.GetRolePermissionsAsync(2)).Data!.Permissions);

        await client.UpdateUserPermissionsAsync(id, [new UserPermissionItem { PermissionKey = "firma.duzenle", Granted = true }]);
        Assert.Equal("firma.duzenle", Assert.Single((await client.GetUserPermissionsAsync(id)).Data!.Permissions).PermissionKey);

        var other = (await client.CreateUserAsync(new CreateUserRequest { Username = "mehmet", Password = "gizli-2", RoleId = 2, Aktif = true })).Data!.Id;
        // Replace mode must leave the second user with exactly the source user's single grant.
        Assert.True((await client.CopyUserPermissionsAsync(other, id, "replace")).Success);
        Assert.Equal("firma.duzenle", Assert.Single((await client.GetUserPermissionsAsync(other)).Data!.Permissions).PermissionKey);

        var login = await client.LoginAsync("ayse", "gizli-1", false);
        client.SetBearerToken(login.Data!.Token);
        // The new user's effective permissions are her direct grant plus role 2's two keys, and
        // Assert.Equal on sequences also fixes this order.
        Assert.Equal(["firma.duzenle", "firma.liste", "rapor.liste"], (await client.GetCurrentUserPermissionsAsync()).Data!.Permissions);
    }

    [Fact]
    public async Task WrongPassword_Is401()
    {
        var client = api.Client();
        Assert.Equal(401, (await Assert.ThrowsAsync<ApiException>(() => client.LoginAsync("admin", "yanlis", false))).StatusCode);
    }
}
