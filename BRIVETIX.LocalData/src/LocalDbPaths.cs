namespace BRIVETIX.LocalData;

/// <summary>
/// Lokal SQLite veri dizini — <c>Path.GetPathRoot(Environment.SystemDirectory)</c> altındaki ‘Local_Data’ klasörü
/// (ör. <c>C:\Local_Data</c>).
/// </summary>
public static class LocalDbPaths
{
    public static string DirectoryPath =>
        Path.Combine(Path.GetPathRoot(Environment.SystemDirectory) ?? "C:\\", "Local_Data");

    public static string DatabaseFilePath => Path.Combine(DirectoryPath, "Eeys.db");

    public static string WalFilePath => DatabaseFilePath + "-wal";

    public static string ShmFilePath => DatabaseFilePath + "-shm";

    /// <summary>
    /// Pooling is off, so closing a connection releases the file handle; this lets the sidecar
    /// cleanup delete files.
    /// </summary>
    public static string ConnectionString =>
        $"Data Source={DatabaseFilePath};Cache=Shared;Pooling=False;Mode=ReadWriteCreate";

    public static void EnsureDirectoryExists()
    {
        Directory.CreateDirectory(DirectoryPath);
    }

    /// <summary>
    /// Boş (0 bayt) kalmış -wal/-shm sidecar'larını siler.
    /// Dolu sidecar'lara DOKUNULMAZ: içlerindeki henüz işlenmemiş kayıtlar silinirse kaybolur.
    /// </summary>
    public static void TryClearStaleSidecars()
    {
        TryDeleteIfEmpty(WalFilePath);
        TryDeleteIfEmpty(ShmFilePath);
    }

    private static void TryDeleteIfEmpty(string path)
    {
        try
        {
            if (!File.Exists(path))
                return;
            var info = new FileInfo(path);
            // Only zero-byte files are removed. A non-empty -wal may hold committed pages not yet
            // written back, and deleting it would lose them.
            if (info.Length == 0)
                File.Delete(path);
        }
        catch
        {
            // Dosya başka bir süreç tarafından kullanılıyorsa silinemez; sessizce geç.
        }
    }
}
