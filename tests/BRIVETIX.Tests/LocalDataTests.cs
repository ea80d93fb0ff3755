/*
 * Checks the local SQLite prescription store that LocalDbBootstrap prepares, and the copying of
 * rows from the legacy database file into it. The constructor and Dispose both clear pooled
 * connections, delete the database folder and the legacy file, and reset the bootstrap's
 * once-per-process flag, so each test sees a first start. The migration tests write the legacy
 * file before the first CreateContext. That first CreateContext is expected to prepare the
 * database and decide whether to copy.
 */
using System.Reflection;
using BRIVETIX.LocalData;
using BRIVETIX.LocalData.Entities;
using Microsoft.Data.Sqlite;

namespace BRIVETIX.Tests;

/// <summary>The local prescription store and the legacy Eeys copy. Each test starts and ends with no database.</summary>
public sealed class LocalDataTests : IDisposable
{
    public LocalDataTests() => Dispose();

    public void Dispose()
    {
        // Pooled connections can keep the database files open, which would block the folder delete
        // below.
        SqliteConnection.ClearAllPools();
        if (Directory.Exists(LocalDbPaths.DirectoryPath))
            Directory.Delete(LocalDbPaths.DirectoryPath, true);
        File.Delete(EeysLegacyDbPaths.DatabaseFilePath);
        RestartProcess();
    }

    // LocalDbBootstrap prepares the database once a process; this stands for the next start.
    private static void RestartProcess() =>
        typeof(LocalDbBootstrap).GetField("_ready", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, false);

    [Fact]
    public void EnsureCreated_OnNewAndExistingDatabase_StoresAndReadsBackPrescription()
    {
        // Runs once on an empty folder and then, after the reset, again on the database it just
        // made. The second run must not fail on an existing database.
        LocalDbBootstrap.EnsureCreated();
        RestartProcess();
        LocalDbBootstrap.EnsureCreated();

        using (var db = LocalDbBootstrap.CreateContext())
        {
            var recete = new LocalRecete { EReceteNumara = "3K7M", SahipAdSoyad = "Ali Veli" };
            db.Recetes.Add(recete);
            // Saving the prescription first gives it its generated No, which the medicine and
            // diagnosis rows need as their ReceteNo.
            db.SaveChanges();
            db.ReceteIlacs.Add(new LocalReceteIlac { ReceteNo = recete.No, Barkod = "8690001", Adet = "2" });
            db.Icd10Tanis.Add(new LocalIcd10Tani { ReceteNo = recete.No, Icd10Kodu = "I10" });
            db.SaveChanges();
        }

        using var read = LocalDbBootstrap.CreateContext();
        var stored = Assert.Single(read.Recetes);
        Assert.Equal("Ali Veli", stored.SahipAdSoyad);
        Assert.Equal("8690001", Assert.Single(read.ReceteIlacs.Where(i => i.ReceteNo == stored.No)).Barkod);
        Assert.Equal("I10", Assert.Single(read.Icd10Tanis.Where(t => t.ReceteNo == stored.No)).Icd10Kodu);
    }

    private static void WriteLegacy(string sql)
    {
        // Pooling is off so the file is fully released when the connection is disposed, before the
        // migration opens it.
        using var conn = new SqliteConnection($"Data Source={EeysLegacyDbPaths.DatabaseFilePath};Pooling=False");
        conn.Open();
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    [Fact]
    public void Migrator_CopiesLegacyRows_DropsOrphansAndBadKeys_ConvertsValues_MovesSequence()
    {
        WriteLegacy("""
            CREATE TABLE LocalReceteler (No INTEGER, EReceteNumara TEXT, Durum TEXT, Karekodlu TEXT, Tarih INTEGER, ToplamTutar TEXT);
            INSERT INTO LocalReceteler VALUES (240, 'E240', 'True', '1', 86400, '12.50'), (0, 'E0', NULL, NULL, NULL, NULL), (7, 'E7', 0, NULL, '2024-03-01', NULL);
            CREATE TABLE LocalReceteIlaclari (No INTEGER, ReceteNo INTEGER, Barkod TEXT);
            INSERT INTO LocalReceteIlaclari VALUES (1, 240, 'B1'), (2, 999, 'ORPHAN'), (-3, 240, 'BADKEY'), (4, NULL, 'NOPARENT');
            CREATE TABLE LocalIcd10Tanilari (No INTEGER, ReceteNo INTEGER, Icd10Kodu TEXT);
            INSERT INTO LocalIcd10Tanilari VALUES (10, 7, 'K29'), (11, 0, 'DROPPED');
            """);

        using var db = LocalDbBootstrap.CreateContext();
        var recetes = db.Recetes.OrderBy(r => r.No).ToList();
        // The row with No 0 is not copied; only positive keys survive.
        Assert.Equal(new[] { 7, 240 }, recetes.Select(r => r.No));
        var r240 = recetes[1];
        // Flags arrive as the text 'True', the text '1' and the integer 0, and are read as true,
        // true and false.
        Assert.True(r240.Durum);
        Assert.True(r240.Karekodlu);
        Assert.False(recetes[0].Durum);
        Assert.Equal(12.50m, r240.ToplamTutar);
        // An integer Tarih is read as Unix seconds in local time; a text Tarih is parsed as a
        // date.
        Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(86400).LocalDateTime, r240.Tarih);
        Assert.Equal(new DateTime(2024, 3, 1), recetes[0].Tarih);
        // Of the four medicine rows only B1 survives. 999 has no prescription, -3 is not a
        // positive key, and NULL has no parent.
        Assert.Equal("B1", Assert.Single(db.ReceteIlacs).Barkod);
        // K29 points at prescription 7 and stays. DROPPED points at 0, a prescription that was
        // itself not copied.
        Assert.Equal("K29", Assert.Single(db.Icd10Tanis).Icd10Kodu);

        var yeni = new LocalRecete { EReceteNumara = "YENI" };
        db.Recetes.Add(yeni);
        db.SaveChanges();
        // New rows continue after the largest copied key, 240, so the next No is 241.
        Assert.Equal(241, yeni.No);
    }

    [Fact]
    public void Migrator_LeavesTargetThatHoldsPrescriptionsAsItIs()
    {
        using (var db = LocalDbBootstrap.CreateContext())
        {
            db.Recetes.Add(new LocalRecete { EReceteNumara = "MEVCUT" });
            db.SaveChanges();
        }
        // The legacy file is written only after the target already holds a prescription.
        WriteLegacy("CREATE TABLE LocalReceteler (No INTEGER, EReceteNumara TEXT); INSERT INTO LocalReceteler VALUES (50, 'ESKI');");

        // The reset makes the next CreateContext prepare the database again. This time it finds a
        // legacy file next to a non-empty target, and the target is left untouched.
        RestartProcess();
        using var read = LocalDbBootstrap.CreateContext();
        Assert.Equal("MEVCUT", Assert.Single(read.Recetes).EReceteNumara);
    }
}
