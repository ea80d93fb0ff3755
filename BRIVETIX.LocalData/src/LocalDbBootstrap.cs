/*
 * Prepares the local SQLite database once per process, behind a lock and the _ready flag. It
 * creates the directory, removes empty sidecar files, creates the schema, adds any missing
 * columns, switches the journal mode and runs the legacy migration. Transient busy or I/O errors
 * are retried up to five times with a growing delay. CreateContext runs this preparation before
 * handing out a context.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using SQLitePCL;

namespace BRIVETIX.LocalData;

/// <summary>
/// Lokal SQLite veri tabanını oluşturur, eksik kolonları ekler ve eski kayıtları aktarır.
/// Geçici disk/kilit hatalarında birkaç kez yeniden dener.
/// </summary>
public static class LocalDbBootstrap
{
    private static readonly object Gate = new();
    /// <summary>
    /// Set only after every step of an attempt succeeds, so a failed bootstrap leaves it false and
    /// the next call runs everything again.
    /// </summary>
    private static bool _ready;

    public static void EnsureCreated()
    {
        if (_ready)
            return;

        lock (Gate)
        {
            // Checked again inside the lock so a thread that waited on Gate skips the work another
            // thread just finished.
            if (_ready)
                return;

            LocalDbPaths.EnsureDirectoryExists();

            // Önceki bir çalışma WAL/SHM dosyalarını bırakmış olabilir;
            // açılış sırasında boş kalmış olanları temizle.
            LocalDbPaths.TryClearStaleSidecars();

            Exception? last = null;
            // A transient error on attempts 1 to 4 waits 150, 300, 450 or 600 ms before the next
            // try. On the fifth attempt it is only recorded, and the loop ends in the throw below.
            // Non-transient exceptions are not caught and leave at once.
            for (var attempt = 1; attempt <= 5; attempt++)
            {
                try
                {
                    using var ctx = new BrivetixLocalDbContext();
                    // Makes SQLite wait up to 5000 ms for a lock before it reports SQLITE_BUSY.
                    ctx.Database.ExecuteSqlRaw("PRAGMA busy_timeout=5000;");
                    ctx.Database.EnsureCreated();
                    // Each column is added only when it is missing, so a new database made by
                    // EnsureCreated and an older one both pass.
                    EnsureLatestColumns(ctx);
                    EnsureJournalModeAndBarkodIslem(ctx);
                    // Runs after the column steps because the migrated entities carry
                    // KarekodDurumu, SiraliDagitim, BarkodIslem and the diagnosis ReceteNo and
                    // Tarih.
                    EeysToBrivetixLocalMigrator.TryMigrateIfTargetEmpty();
                    _ready = true;
                    return;
                }
                catch (SqliteException ex) when (IsTransientSqliteIo(ex) && attempt < 5)
                {
                    last = ex;
                    LocalDbPaths.TryClearStaleSidecars();
                    Thread.Sleep(150 * attempt);
                }
                catch (SqliteException ex) when (IsTransientSqliteIo(ex))
                {
                    last = ex;
                    LocalDbPaths.TryClearStaleSidecars();
                }
            }

            throw new InvalidOperationException(
                $"Lokal Brivetix veri tabanı hazırlanamadı. Dosyanın kilidi açık olmayabilir: '{LocalDbPaths.DatabaseFilePath}'",
                last);
        }
    }

    private static bool IsTransientSqliteIo(SqliteException e)
    {
        // Only these three error codes count as transient.
        return e.SqliteErrorCode is raw.SQLITE_BUSY or raw.SQLITE_IOERR or raw.SQLITE_BUSY_RECOVERY;
    }

    private static void EnsureLatestColumns(BrivetixLocalDbContext ctx)
    {
        EnsureColumn(ctx, "ReceteNo", "INTEGER NULL", "LocalIcd10Tanilari");
        EnsureColumn(ctx, "Tarih", "TEXT NULL", "LocalIcd10Tanilari");
        EnsureColumn(ctx, "KarekodDurumu", "TEXT NULL", "LocalReceteler");
        EnsureColumn(ctx, "SiraliDagitim", "INTEGER NULL", "LocalReceteler");
    }

    private static void EnsureJournalModeAndBarkodIslem(BrivetixLocalDbContext ctx)
    {
        // Switches to the rollback-journal mode, so a -wal file is not kept next to the database.
        ctx.Database.ExecuteSqlRaw("PRAGMA journal_mode=DELETE;");
        // Uses EnsureColumn's default table, LocalReceteIlaclari.
        EnsureColumn(ctx, "BarkodIslem", "INTEGER NULL");
    }

    private static void EnsureColumn(BrivetixLocalDbContext ctx, string column, string typeAndNullability, string table = "LocalReceteIlaclari")
    {
        var conn = ctx.Database.GetDbConnection();
        // Opens the EF connection only if it is closed and closes it again afterwards, leaving its
        // state as found. An early return on a found column still runs the finally.
        var wasOpen = conn.State == System.Data.ConnectionState.Open;
        if (!wasOpen)
            conn.Open();

        try
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = $"PRAGMA table_info(\"{table}\");";
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                if (string.Equals(reader.GetString(1), column, StringComparison.OrdinalIgnoreCase))
                    return;
            }
        }
        finally
        {
            if (!wasOpen)
                conn.Close();
        }

        ctx.Database.ExecuteSqlRaw($"ALTER TABLE \"{table}\" ADD COLUMN \"{column}\" {typeAndNullability};");
    }

    public static BrivetixLocalDbContext CreateContext()
    {
        EnsureCreated();
        return new BrivetixLocalDbContext();
    }
}
