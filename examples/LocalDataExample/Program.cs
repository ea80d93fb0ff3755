// Lokal reçete veri tabanını hazırlar, bir reçete kaydeder ve geri okur.
using BRIVETIX.LocalData;
using BRIVETIX.LocalData.Entities;

// Runs before any context is opened, so the writes and reads below have a database to work on.
LocalDbBootstrap.EnsureCreated();
Console.WriteLine($"Veri tabanı: {Path.GetFullPath(LocalDbPaths.DatabaseFilePath)}");

int no;
using (var db = LocalDbBootstrap.CreateContext())
{
    var recete = new LocalRecete { EReceteNumara = "1A2B3C", SahipAdSoyad = "Ayşe Yılmaz", Tarih = DateTime.Now };
    db.Recetes.Add(recete);
    // Saved first so that the new prescription receives its No, which the medicine and diagnosis
    // rows below need as their ReceteNo.
    db.SaveChanges();
    no = recete.No;
    db.ReceteIlacs.Add(new LocalReceteIlac { ReceteNo = no, Barkod = "8699000000001", Ad = "Parasetamol 500 mg", Adet = "1" });
    db.Icd10Tanis.Add(new LocalIcd10Tani { ReceteNo = no, Icd10Kodu = "J06.9", Tani = "Üst solunum yolu enfeksiyonu", Durum = true });
    db.SaveChanges();
}

// A fresh context, so the rows are read back from the database rather than from the first
// context's tracked objects.
using (var db = LocalDbBootstrap.CreateContext())
{
    // Single throws if no row, or more than one row, has this No.
    var recete = db.Recetes.Single(r => r.No == no);
    Console.WriteLine($"Reçete {recete.No}: {recete.EReceteNumara} {recete.SahipAdSoyad} ({db.Recetes.Count()} kayıt)");
    foreach (var ilac in db.ReceteIlacs.Where(i => i.ReceteNo == no))
        Console.WriteLine($"  İlaç: {ilac.Barkod} {ilac.Ad} x{ilac.Adet}");
    foreach (var tani in db.Icd10Tanis.Where(t => t.ReceteNo == no))
        Console.WriteLine($"  Tanı: {tani.Icd10Kodu} {tani.Tani}");
}
