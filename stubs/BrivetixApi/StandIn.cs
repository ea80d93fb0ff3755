// Stand-in for the BRIVETIX back end: start-up, settings, request decryption and answer helpers.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using BRIVETIX.Shared.Security;

namespace BrivetixApi;

public sealed partial class StandIn
{
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web) { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };
    private readonly Store _store;
    private readonly IConfiguration _config;
    private readonly WebApplication _app;

    private StandIn(WebApplication app)
    {
        _app = app;
        _config = app.Configuration;
        _store = new Store(_config["Cache:Prefix"] ?? "brivetix:");
    }

    /// <summary>Builds the stand-in; settings come from appsettings.json beside it and from <paramref name="args"/>.</summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        var app = builder.Build();
        var standIn = new StandIn(app);
        app.Use(standIn.DecryptAsync);
        standIn.MapAccounts();
        standIn.MapFirms();
        standIn.MapCatalog();
        standIn.MapContent();
        standIn.MapUpdatesAndLicences();
        standIn.MapDesktopClient();
        standIn.MapFiles();
        return app;
    }

    /// <summary>
    /// A body marked with <see cref="BrivetixRequestEncryptionConstants.EncryptedHeader"/> is decrypted with the key
    /// of the <c>RequestEncryption</c> settings before routing; a body that does not decrypt gets a 400 answer.
    /// </summary>
    private async Task DecryptAsync(HttpContext context, RequestDelegate next)
    {
        var request = context.Request;
        if (request.Headers[BrivetixRequestEncryptionConstants.EncryptedHeader] == BrivetixRequestEncryptionConstants.HeaderEnabledValue)
        {
            var settings = _config.GetSection(BrivetixRequestEncryptionConstants.ConfigurationSection).Get<RequestEncryptionRuntimeSettings>();
            using var buffer = new MemoryStream();
            await request.Body.CopyToAsync(buffer);
            byte[] plain;
            try
            {
                plain = Decrypt(settings?.Key ?? "", buffer.ToArray());
            }
            catch (CryptographicException)
            {
                await Env(null, "Şifreli istek gövdesi çözülemedi.", false, 400).ExecuteAsync(context);
                return;
            }
            request.Body = new MemoryStream(plain);
            request.ContentLength = plain.Length;
            request.ContentType = request.Headers[BrivetixRequestEncryptionConstants.OriginalContentTypeHeader].ToString();
        }
        await next(context);
    }

    /// <summary>
    /// The back end's half of <c>RequestEncryptionHandler</c>: the body is <c>nonce (12) | tag (16) | cipher text</c>, the
    /// AES-GCM key the SHA-256 digest of the key text. A wrong key throws <see cref="CryptographicException"/>.
    /// </summary>
    private static byte[] Decrypt(string key, byte[] data)
    {
        if (data.Length < 28)
            throw new CryptographicException("Şifreli gövde çok kısa.");
        var plain = new byte[data.Length - 28];
        using var aes = new AesGcm(SHA256.HashData(Encoding.UTF8.GetBytes(key)), 16);
        aes.Decrypt(data.AsSpan(0, 12), data.AsSpan(28), data.AsSpan(12, 16), plain);
        return plain;
    }

    // ----- answers -----

    /// <summary>The envelope form: <c>success</c>, <c>message</c>, <c>data</c>, <c>timestamp</c>.</summary>
    private static IResult Env(object? data, string? message = null, bool success = true, int status = 200) =>
        Results.Json(new { success, message, data = data is JsonNode n ? n.DeepClone() : data, timestamp = DateTime.UtcNow }, Json, statusCode: status);

    private static IResult Missing(string what = "Kayıt") => Env(null, $"{what} bulunamadı.", false, 404);

    private static IResult Found(JsonObject? record) => record == null ? Missing() : Env(record);

    /// <summary>The flat form: the record's fields with <c>basarili</c> and <c>mesaj</c> beside them.</summary>
    private static IResult Flat(JsonObject? record, string? message = null, int status = 200)
    {
        var body = (JsonObject?)record?.DeepClone() ?? new JsonObject();
        body["basarili"] = record != null;
        body["mesaj"] = message ?? (record == null ? "Kayıt bulunamadı." : null);
        return Results.Json(body, Json, statusCode: record == null ? 404 : status);
    }

    // ----- reading requests -----

    /// <summary>The JSON body with its property names in camelCase, so PascalCase and camelCase callers agree.</summary>
    private static async Task<JsonNode?> BodyNode(HttpRequest request)
    {
        if (request.HasFormContentType)
            return null;
        var text = await new StreamReader(request.Body).ReadToEndAsync();
        return string.IsNullOrWhiteSpace(text) ? null : Camel(JsonNode.Parse(text));
    }

    private static async Task<JsonObject> Body(HttpRequest request) => await BodyNode(request) as JsonObject ?? new JsonObject();

    private static JsonNode? Camel(JsonNode? node) => node switch
    {
        JsonObject o => new JsonObject(o.Select(p => KeyValuePair.Create(char.ToLowerInvariant(p.Key[0]) + p.Key[1..], Camel(p.Value?.DeepClone())))),
        JsonArray a => new JsonArray(a.Select(x => Camel(x?.DeepClone())).ToArray()),
        _ => node,
    };

    private static List<int> Ints(JsonNode? node) =>
        node is JsonArray a ? a.Select(x => x is JsonValue v && int.TryParse(v.ToString(), out var i) ? i : (int?)null).OfType<int>().ToList() : [];

    private static List<string> Strings(JsonNode? node) =>
        node is JsonArray a ? a.Select(x => x?.ToString()).OfType<string>().ToList() : [];

    private static JsonObject Obj(params (string Key, object? Value)[] fields) =>
        new(fields.Select(f => KeyValuePair.Create(f.Key, f.Value is JsonNode n ? n.DeepClone() : JsonSerializer.SerializeToNode(f.Value, Json))));

    private static JsonArray Arr(IEnumerable<JsonNode?> items) => new(items.Select(i => i?.DeepClone()).ToArray());

    private static async Task<(string Name, byte[] Bytes)?> FormFile(HttpRequest request, string field)
    {
        if (!request.HasFormContentType)
            return null;
        var file = (await request.ReadFormAsync()).Files.GetFile(field);
        if (file == null)
            return null;
        using var buffer = new MemoryStream();
        await file.CopyToAsync(buffer);
        return (file.FileName, buffer.ToArray());
    }

    // ----- shared lookups -----

    private JsonObject? IstemciByKey(string? key) =>
        _store.All("istemci").FirstOrDefault(i => string.Equals(Store.Str(i, "istemciAnahtar"), key, StringComparison.Ordinal));

    private IEnumerable<IConfigurationSection> Iller => _config.GetSection("Iller").GetChildren();

    private string? IlAdi(int? ilNo) => Iller.FirstOrDefault(i => i.GetValue<int>("No") == ilNo)?["Ad"];

    private string? IlceAdi(int? ilceNo) =>
        Iller.SelectMany(i => i.GetSection("Ilceler").GetChildren()).FirstOrDefault(i => i.GetValue<int>("No") == ilceNo)?["Ad"];
}
