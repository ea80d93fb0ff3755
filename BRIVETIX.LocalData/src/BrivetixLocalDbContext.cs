/*
 * Maps the three local prescription entities to SQLite tables, each keyed by its No column. Every
 * context instance connects to the database named by LocalDbPaths.ConnectionString.
 */
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData;

/// <summary>Lokal reçete veri tabanı (<see cref="LocalDbPaths.ConnectionString"/>).</summary>
public class BrivetixLocalDbContext : DbContext
{
    public DbSet<LocalRecete> Recetes => Set<LocalRecete>();
    public DbSet<LocalReceteIlac> ReceteIlacs => Set<LocalReceteIlac>();
    public DbSet<LocalIcd10Tani> Icd10Tanis => Set<LocalIcd10Tani>();

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder.UseSqlite(LocalDbPaths.ConnectionString);

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // HasKey is needed because EF Core's key convention looks for Id or <type>Id and finds no
        // key in No. A single int key is generated by the database on insert, so new rows leave No
        // at 0.
        modelBuilder.Entity<LocalRecete>().ToTable("LocalReceteler").HasKey(e => e.No);
        modelBuilder.Entity<LocalReceteIlac>().ToTable("LocalReceteIlaclari").HasKey(e => e.No);
        modelBuilder.Entity<LocalIcd10Tani>().ToTable("LocalIcd10Tanilari").HasKey(e => e.No);
    }
}
