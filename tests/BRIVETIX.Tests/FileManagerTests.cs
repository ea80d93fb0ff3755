/*
 * Runs the file manager API client against a StandInFixture whose file root is a new temporary
 * folder. Uploads are written to real disk under Root/scope/path, so the tests can check the files
 * there. FileManagerFixture passes that folder in as a setting and deletes it on disposal. The
 * first test chains upload, mkdir, rename, move and delete, and each step depends on the state the
 * step before it left.
 */
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models.Requests;
using Microsoft.AspNetCore.Http;

namespace BRIVETIX.Tests;

/// <summary>The stand-in with its file manager root in a temporary folder, removed afterwards.</summary>
public sealed class FileManagerFixture : StandInFixture
{
    public string Root { get; } = Path.Combine(Path.GetTempPath(), $"brivetix-files-{Guid.NewGuid():N}");
    protected override string[] Settings => [$"--FileManager:Root={Root}"];

    /// <summary>
    /// The base fixture is disposed before the folder is deleted. The existence check covers runs
    /// that never wrote anything.
    /// </summary>
    public override async Task DisposeAsync()
    {
        await base.DisposeAsync();
        if (Directory.Exists(Root))
            Directory.Delete(Root, true);
    }
}

/// <summary>The file manager client on the stand-in's folders.</summary>
public class FileManagerTests(FileManagerFixture api) : IClassFixture<FileManagerFixture>
{
    private FileManagerApiClient Client() => new(new HttpClient { BaseAddress = new Uri(api.BaseUrl) });

    private static IFormFile File(string name, string text)
    {
        var bytes = System.Text.Encoding.UTF8.GetBytes(text);
        // In the initializer, Headers is set before ContentType because FormFile stores the
        // content type in that dictionary. Every part uses the form field name "files".
        return new FormFile(new MemoryStream(bytes), 0, bytes.Length, "files", name) { Headers = new HeaderDictionary(), ContentType = "text/plain" };
    }

    private async Task<List<string>> Names(FileManagerApiClient client, string? path = null) =>
        (await client.BrowseAsync(new FileManagerBrowseRequest { Scope = "belgeler", Path = path })).Data!.Items.Select(i => i.Ad).ToList();

    [Fact]
    public async Task UploadBrowseMkdirRenameMoveDelete()
    {
        var client = Client();
        Assert.Contains((await client.GetScopesAsync()).Data!, s => s.Key == "belgeler");

        var upload = (await client.UploadAsync("belgeler", null, [File("rapor.txt", "ocak"), File("liste.txt", "şubat")], null)).Data!;
        Assert.Equal(2, upload.YuklenenSayisi);
        // The files were uploaded as rapor then liste but are listed as liste, rapor, so browse
        // results come back sorted by name.
        Assert.Equal(["liste.txt", "rapor.txt"], await Names(client));

        Assert.True((await client.MkdirAsync(new FileManagerMkdirRequest { Scope = "belgeler", Ad = "arsiv" })).Data);
        Assert.True((await client.RenameAsync(new FileManagerRenameRequest { Scope = "belgeler", Path = "rapor.txt", YeniAd = "rapor-ocak.txt" })).Data);
        Assert.Contains("rapor-ocak.txt", await Names(client));
        Assert.True((await client.MoveAsync(new FileManagerMoveRequest { Scope = "belgeler", Path = "rapor-ocak.txt", HedefPath = "arsiv" })).Data);
        Assert.Equal(["rapor-ocak.txt"], await Names(client, "arsiv"));
        Assert.Equal("ocak", await System.IO.File.ReadAllTextAsync(Path.Combine(api.Root, "belgeler", "arsiv", "rapor-ocak.txt")));

        // Paths are relative to the scope and use a forward slash for the subfolder. The returned
        // number is the count of entries removed.
        Assert.Equal(2, (await client.DeleteAsync(new FileManagerDeleteRequest { Scope = "belgeler", Paths = ["arsiv/rapor-ocak.txt", "liste.txt"] })).Data);
        Assert.Equal(["arsiv"], await Names(client));
        Assert.Empty(await Names(client, "arsiv"));
    }

    [Fact]
    public async Task Upload_SkipsEmptyFilesAndKeepsOnlyAllowedTypes()
    {
        var client = Client();
        // bos.pdf is empty and appears in neither Dosyalar nor Reddedilenler, so empty files are
        // skipped silently. kurulum.exe fails the "pdf" type filter and is reported as rejected.
        var upload = (await client.UploadAsync("guncellemeler", "yeni", [File("bos.pdf", ""), File("kurulum.exe", "MZ"), File("not.pdf", "%PDF")], "pdf")).Data!;
        Assert.Equal(["not.pdf"], upload.Dosyalar);
        Assert.Equal(["kurulum.exe"], upload.Reddedilenler);
        // The "yeni" folder did not exist before this call. The upload creates it and writes only
        // the accepted file into it.
        Assert.Equal(["not.pdf"], Directory.GetFiles(Path.Combine(api.Root, "guncellemeler", "yeni")).Select(Path.GetFileName));
    }
}
