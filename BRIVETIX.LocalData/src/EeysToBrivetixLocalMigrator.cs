/*
 * Copies Recete rows, their ReceteIlac rows and their Icd10Tani rows from the legacy Eeys SQLite
 * file into the local Brivetix database, but only when the legacy file exists and the target holds
 * no Recete rows. The legacy tables are read over a separate read-only connection. Each column is
 * looked up by name, so an older schema that lacks some columns still loads and those fields come
 * back null. Child rows are kept only when they point to a loaded Recete. All inserts and the
 * sequence seeding run in one transaction.
 */
using BRIVETIX.LocalData.Entities;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData;

/// <summary>
/// Eski Eeys veri tabanındaki kayıtları, hedef boşsa lokal Brivetix veri tabanına aktarır.
/// Kayıtlar doğrulama yapılmadan olduğu gibi taşınır.
/// </summary>
public static class EeysToBrivetixLocalMigrator
{
    public static void TryMigrateIfTargetEmpty()
    {
        // Any exception, including one rethrown after the rollback, stops here and never reaches
        // the caller. Startup goes on, and because the target is still empty, the next call tries
        // the migration again.
        try
        {
            if (!EeysLegacyDbPaths.DatabaseExists())
                return;

            using var target = new BrivetixLocalDbContext();
            // A single existing Recete row skips the copy. After one successful run, every later
            // call stops here.
            if (target.Recetes.Any())
                return;

            using var source = OpenReadOnlyLegacy();
            if (!TableExists(source, "LocalReceteler"))
                return;

            var receteler = ReadReceteler(source);
            if (receteler.Count == 0)
                return;

            // Child rows are matched against the No keys of the Recete rows that passed the No > 0
            // filter. A child whose ReceteNo is null or matches no loaded Recete is dropped. For
            // example, with Recete Nos {1, 2}, a drug row with ReceteNo 3 is not copied.
            var receteNos = receteler.Select(r => r.No).ToHashSet();
            var ilaclar = TableExists(source, "LocalReceteIlaclari")
                ? ReadIlaclar(source).Where(i => i.ReceteNo is { } rn && receteNos.Contains(rn)).ToList()
                : new List<LocalReceteIlac>();
            var tanilar = TableExists(source, "LocalIcd10Tanilari")
                ? ReadTanilar(source).Where(t => t.ReceteNo is { } rn && receteNos.Contains(rn)).ToList()
                : new List<LocalIcd10Tani>();

            // The transaction covers the inserts and the sequence updates, so either all three
            // tables receive their rows or, after Rollback, none do.
            using var tx = target.Database.BeginTransaction();
            try
            {
                // Entities keep their legacy No values as keys, so rows land with the same ids and
                // the child ReceteNo references still match.
                target.Recetes.AddRange(receteler);
                target.ReceteIlacs.AddRange(ilaclar);
                target.Icd10Tanis.AddRange(tanilar);
                target.SaveChanges();

                // Raises each table's sequence to the largest copied No; for example, a highest
                // Recete No of 42 gives seq 42. The child tables are skipped when their lists are
                // empty because Max throws on an empty sequence. The Recete list is known to be
                // non-empty at this point.
                SeedIdentity(target, "LocalReceteler", receteler.Max(r => r.No));
                if (ilaclar.Count > 0)
                    SeedIdentity(target, "LocalReceteIlaclari", ilaclar.Max(i => i.No));
                if (tanilar.Count > 0)
                    SeedIdentity(target, "LocalIcd10Tanilari", tanilar.Max(t => t.No));

                tx.Commit();
            }
            catch
            {
                // Discards the partial inserts before the exception goes on to the outer catch.
                tx.Rollback();
                throw;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Mode=ReadOnly leaves the legacy file unchanged and does not create it; the caller has
    /// already checked that it exists. The caller disposes the open connection this returns.
    /// </summary>
    private static SqliteConnection OpenReadOnlyLegacy()
    {
        var conn = new SqliteConnection($"Data Source={EeysLegacyDbPaths.DatabaseFilePath};Mode=ReadOnly");
        conn.Open();
        return conn;
    }

    private static bool TableExists(SqliteConnection conn, string tableName)
    {
        using var cmd = conn.CreateCommand();
        // The name is bound as a parameter. ExecuteScalar gives null when no row matches, and that
        // is read as a missing table.
        cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name = $name LIMIT 1;";
        cmd.Parameters.AddWithValue("$name", tableName);
        return cmd.ExecuteScalar() != null;
    }

    private static HashSet<string> GetColumnNames(SqliteConnection conn, string tableName)
    {
        // The set is case-insensitive, so a column whose name differs only in case still matches
        // the names passed to the Get helpers.
        var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        using var cmd = conn.CreateCommand();
        cmd.CommandText = $"PRAGMA table_info(\"{tableName}\");";
        using var reader = cmd.ExecuteReader();
        while (reader.Read())
            names.Add(reader.GetString(1));
        return names;
    }

    private static List<LocalRecete> ReadReceteler(SqliteConnection conn)
    {
        // Columns are collected first so each field lookup below can skip an absent column; an
        // absent column and a NULL value both give null.
        var columns = GetColumnNames(conn, "LocalReceteler");
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT * FROM \"LocalReceteler\";";
        using var reader = cmd.ExecuteReader();
        var list = new List<LocalRecete>();
        while (reader.Read())
        {
            // Absent or NULL columns become null, with three exceptions. SunucuyaGonderilmeDurum
            // falls back to false, SunucuyaGonderilmeDenemesi falls back to 0, and No falls back
            // to 0 and is then filtered out.
            list.Add(new LocalRecete
            {
                No = GetInt(reader, columns, "No") ?? 0,
                EReceteNumara = GetString(reader, columns, "EReceteNumara"),
                ProtokolNumara = GetString(reader, columns, "ProtokolNumara"),
                Turu = GetString(reader, columns, "Turu"),
                TcKimlik = GetString(reader, columns, "TcKimlik"),
                SahipAdSoyad = GetString(reader, columns, "SahipAdSoyad"),
                DoktorAdSoyad = GetString(reader, columns, "DoktorAdSoyad"),
                Tarih = GetDate(reader, columns, "Tarih"),
                IlacTarihi = GetDate(reader, columns, "IlacTarihi"),
                Durum = GetBool(reader, columns, "Durum"),
                TeslimAlanTc = GetString(reader, columns, "TeslimAlanTc"),
                TeslimAlanAdSoyad = GetString(reader, columns, "TeslimAlanAdSoyad"),
                IlaclariTeslimAlan = GetString(reader, columns, "IlaclariTeslimAlan"),
                ProvizyonTipi = GetString(reader, columns, "ProvizyonTipi"),
                TesisKodu = GetString(reader, columns, "TesisKodu"),
                ReceteAltTuru = GetString(reader, columns, "ReceteAltTuru"),
                HastaTuru = GetString(reader, columns, "HastaTuru"),
                DipTescNo = GetString(reader, columns, "DipTescNo"),
                DoktorTipi = GetString(reader, columns, "DoktorTipi"),
                DrDipNo = GetString(reader, columns, "DrDipNo"),
                Brans = GetString(reader, columns, "Brans"),
                Sertifika = GetString(reader, columns, "Sertifika"),
                UyariKodu = GetString(reader, columns, "UyariKodu"),
                Karekodlu = GetBool(reader, columns, "Karekodlu"),
                SiraliDagitim = GetBool(reader, columns, "SiraliDagitim"),
                Kapsam = GetString(reader, columns, "Kapsam"),
                KarekodDurumu = GetString(reader, columns, "KarekodDurumu"),
                ReceteNo = GetString(reader, columns, "ReceteNo"),
                Icd10Kodlari = GetString(reader, columns, "Icd10Kodlari"),
                Tanilar = GetString(reader, columns, "Tanilar"),
                ReceteKatkiPayiElden = GetDecimal(reader, columns, "ReceteKatkiPayiElden"),
                ReceteKatkiPayiMaastan = GetDecimal(reader, columns, "ReceteKatkiPayiMaastan"),
                MuayeneKatkiPayiElden = GetDecimal(reader, columns, "MuayeneKatkiPayiElden"),
                MuayeneKatkiPayiMaastan = GetDecimal(reader, columns, "MuayeneKatkiPayiMaastan"),
                EzcaneIndirimTutari = GetDecimal(reader, columns, "EzcaneIndirimTutari"),
                EzcaneOdenmesiGerekenToplamTutar = GetDecimal(reader, columns, "EzcaneOdenmesiGerekenToplamTutar"),
                IlKatkiPayiMaastan = GetDecimal(reader, columns, "IlKatkiPayiMaastan"),
                FiyatFarki = GetDecimal(reader, columns, "FiyatFarki"),
                KdvYuzdeSekiz = GetDecimal(reader, columns, "KdvYuzdeSekiz"),
                KdvYuzdeOnSekiz = GetDecimal(reader, columns, "KdvYuzdeOnSekiz"),
                ToplamTutar = GetDecimal(reader, columns, "ToplamTutar"),
                OdenecekTutar = GetDecimal(reader, columns, "OdenecekTutar"),
                SunucuyaGonderilmeDurum = GetBool(reader, columns, "SunucuyaGonderilmeDurum") ?? false,
                SunucuyaGonderilmeTarih = GetDate(reader, columns, "SunucuyaGonderilmeTarih"),
                SunucuyaGonderilmeDenemesi = GetInt(reader, columns, "SunucuyaGonderilmeDenemesi") ?? 0,
                SunucuyaGonderilmeHataMesaji = GetString(reader, columns, "SunucuyaGonderilmeHataMesaji"),
                Versiyon = GetInt(reader, columns, "Versiyon"),
                OncekiVersiyonReceteNo = GetInt(reader, columns, "OncekiVersiyonReceteNo"),
            });
        }
        // PK null / 0 olanları at.
        return list.Where(r => r.No > 0).ToList();
    }

    /// <summary>
    /// Reads the same way as ReadReceteler. ReceteNo is read as an integer here so it can be
    /// compared with the Recete No keys.
    /// </summary>
    private static List<LocalReceteIlac> ReadIlaclar(SqliteConnection conn)
    {
        var columns = GetColumnNames(conn, "LocalReceteIlaclari");
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT * FROM \"LocalReceteIlaclari\";";
        using var reader = cmd.ExecuteReader();
        var list = new List<LocalReceteIlac>();
        while (reader.Read())
        {
            list.Add(new LocalReceteIlac
            {
                No = GetInt(reader, columns, "No") ?? 0,
                ReceteNo = GetInt(reader, columns, "ReceteNo"),
                Barkod = GetString(reader, columns, "Barkod"),
                Adet = GetString(reader, columns, "Adet"),
                Periyot = GetString(reader, columns, "Periyot"),
                Doz = GetString(reader, columns, "Doz"),
                Ad = GetString(reader, columns, "Ad"),
                Tutar = GetDecimal(reader, columns, "Tutar"),
                Fark = GetDecimal(reader, columns, "Fark"),
                Rapor = GetString(reader, columns, "Rapor"),
                VerilecebilecegiTarih = GetDate(reader, columns, "VerilecebilecegiTarih"),
                Mesaj = GetString(reader, columns, "Mesaj"),
                Durum = GetBool(reader, columns, "Durum"),
                Tarih = GetDate(reader, columns, "Tarih"),
                BarkodIslem = GetBool(reader, columns, "BarkodIslem"),
                OncekiBarkod = GetString(reader, columns, "OncekiBarkod"),
                OncekiAdet = GetString(reader, columns, "OncekiAdet"),
                OncekiDoz = GetString(reader, columns, "OncekiDoz"),
                OncekiPeriyot = GetString(reader, columns, "OncekiPeriyot"),
                OncekiRapor = GetString(reader, columns, "OncekiRapor"),
                OncekiAd = GetString(reader, columns, "OncekiAd"),
                IlacDegisiklikTipi = GetString(reader, columns, "IlacDegisiklikTipi"),
            });
        }
        // Rows whose No was missing, NULL, zero or negative are dropped.
        return list.Where(i => i.No > 0).ToList();
    }

    private static List<LocalIcd10Tani> ReadTanilar(SqliteConnection conn)
    {
        var columns = GetColumnNames(conn, "LocalIcd10Tanilari");
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT * FROM \"LocalIcd10Tanilari\";";
        using var reader = cmd.ExecuteReader();
        var list = new List<LocalIcd10Tani>();
        while (reader.Read())
        {
            // Unlike the other Durum fields, a missing or NULL Durum here defaults to true.
            list.Add(new LocalIcd10Tani
            {
                No = GetInt(reader, columns, "No") ?? 0,
                ReceteNo = GetInt(reader, columns, "ReceteNo"),
                Icd10Kodu = GetString(reader, columns, "Icd10Kodu"),
                Tani = GetString(reader, columns, "Tani"),
                Durum = GetBool(reader, columns, "Durum") ?? true,
                Tarih = GetDate(reader, columns, "Tarih"),
            });
        }
        return list.Where(t => t.No > 0).ToList();
    }

    private static void SeedIdentity(BrivetixLocalDbContext target, string tableName, int seedValue)
    {
        // A non-positive value leaves the sequence table untouched.
        if (seedValue <= 0)
            return;
        try
        {
            // Adds a row for the table with seq 0. The UPDATE then sets seq to seedValue only
            // where seq is lower, so a larger value is never lowered; for example, seq 50 with
            // seedValue 42 stays 50. ExecuteSqlRaw sends the {0} and {1} placeholders as
            // parameters.
            target.Database.ExecuteSqlRaw(
                "INSERT OR IGNORE INTO sqlite_sequence(name, seq) VALUES ({0}, 0);",
                tableName);
            target.Database.ExecuteSqlRaw(
                "UPDATE sqlite_sequence SET seq = {1} WHERE name = {0} AND seq < {1};",
                tableName, seedValue);
        }
        catch
        {
            // sqlite_sequence AUTOINCREMENT varsa oluşur; yoksa sessizce geç.
        }
    }

    private static int? GetInt(SqliteDataReader r, HashSet<string> cols, string col)
    {
        if (!TryGetOrdinal(r, cols, col, out var i) || r.IsDBNull(i))
            return null;
        // Convert.ToInt32 accepts the long that SQLite gives for INTEGER, and numeric text. A
        // value outside int range or non-numeric text throws, which ends the whole migration at
        // the outer catch.
        return Convert.ToInt32(r.GetValue(i));
    }

    private static bool? GetBool(SqliteDataReader r, HashSet<string> cols, string col)
    {
        if (!TryGetOrdinal(r, cols, col, out var i) || r.IsDBNull(i))
            return null;
        var v = r.GetValue(i);
        // Examples: 0L gives false; "True" parses as a bool and gives true; "1" fails bool parsing
        // and gives true through int parsing. Any other value, such as a REAL, goes through
        // Convert.ToInt32.
        return v switch
        {
            true => true,
            false => false,
            long l => l != 0,
            int n => n != 0,
            string s when bool.TryParse(s, out var b) => b,
            string s when int.TryParse(s, out var n) => n != 0,
            _ => Convert.ToInt32(v) != 0,
        };
    }

    private static decimal? GetDecimal(SqliteDataReader r, HashSet<string> cols, string col)
    {
        if (!TryGetOrdinal(r, cols, col, out var i) || r.IsDBNull(i))
            return null;
        // Converts whatever storage class was read, such as a REAL or numeric text, to decimal;
        // non-numeric text throws.
        return Convert.ToDecimal(r.GetValue(i));
    }

    private static DateTime? GetDate(SqliteDataReader r, HashSet<string> cols, string col)
    {
        if (!TryGetOrdinal(r, cols, col, out var i) || r.IsDBNull(i))
            return null;
        var v = r.GetValue(i);
        // Text is parsed with DateTime.TryParse under the current culture. An integer is taken as
        // Unix seconds and converted to local time. Anything else goes to Convert.ToDateTime,
        // which throws on values it cannot convert.
        return v switch
        {
            DateTime dt => dt,
            string s when DateTime.TryParse(s, out var dt) => dt,
            long l => DateTimeOffset.FromUnixTimeSeconds(l).LocalDateTime,
            _ => Convert.ToDateTime(v),
        };
    }

    private static string? GetString(SqliteDataReader r, HashSet<string> cols, string col)
    {
        if (!TryGetOrdinal(r, cols, col, out var i) || r.IsDBNull(i))
            return null;
        // Non-text values come back in their ToString form; for example, an INTEGER 5 becomes "5".
        return r.GetValue(i)?.ToString();
    }

    private static bool TryGetOrdinal(SqliteDataReader r, HashSet<string> cols, string col, out int i)
    {
        i = -1;
        if (!cols.Contains(col))
            return false;
        try
        {
            i = r.GetOrdinal(col);
            return true;
        }
        catch (IndexOutOfRangeException)
        {
            return false;
        }
    }
}
