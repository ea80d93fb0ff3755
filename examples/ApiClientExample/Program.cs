// API istemcisini kurar; sunucuyu yoklar, panelde oturum açar, bir firma oluşturup listeler.
// Kullanım: dotnet run --project examples/ApiClientExample -- http://127.0.0.1:5080 [kullanıcı] [şifre]
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models.Requests;

var baseUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
// The first argument sets the server address; without it, the client targets a local loopback
// address on port 5080.
var client = BrivetixApiClientFactory.Create(baseUrl);

// PingAsync returns a bool, which chooses between the two printed texts.
Console.WriteLine($"Ping {baseUrl}: {(await client.PingAsync() ? "yanıt var" : "yanıt yok")}");

// Username and password come from the second and third arguments and fall back to built-in
// defaults; the last argument to LoginAsync is passed as false.
var login = await client.LoginAsync(args.Length > 1 ? args[1] : "admin", args.Length > 2 ? args[2] : "Brivetix.2026", false);
// Data may be null after a failed login, so the ?. chains print empty text for the names and
// nothing for the count instead of throwing.
Console.WriteLine($"Giriş: {login.Data?.AdSoyad} ({login.Data?.Username}), {login.Data?.Permissions.Count} yetki");

// The time of day in the name, such as 143005, gives each run a different FirmaAdi down to the
// second.
var created = await client.CreateFirmaAsync(new CreateFirmaRequest { FirmaAdi = $"Örnek Eczanesi {DateTime.Now:HHmmss}", IlNo = 34, Telefon = "0216 000 00 00" });
Console.WriteLine($"Oluşturulan firma: #{created.Data?.Id} {created.Data?.FirmaAdi}");

var liste = await client.GetFirmaListeAsync(new FirmaListeRequest { PageSize = 20 });
Console.WriteLine($"Firma listesi ({liste.Data?.TotalCount} kayıt):");
// ?? [] makes the loop run zero times when the list call returned no Data.
foreach (var firma in liste.Data?.Items ?? [])
    Console.WriteLine($"  #{firma.Id} {firma.FirmaAdi} (il {firma.IlNo})");
