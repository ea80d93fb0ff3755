namespace BRIVETIX.LocalData;

/// <summary>
/// Eski Eeys uygulamasının veri tabanı — uygulama klasöründeki <c>Eeys.db</c>.
/// </summary>
public static class EeysLegacyDbPaths
{
    public static string DatabaseFilePath => Path.Combine(AppContext.BaseDirectory, "Eeys.db");

    public static bool DatabaseExists() => File.Exists(DatabaseFilePath);
}
