/*
 * Prescription header row holding identity, patient, doctor, coverage and money fields, plus
 * bookkeeping for sending the row to the server. Almost every column is nullable, so missing
 * values read back as null. The int No has the same type as the int ReceteNo columns in the other
 * local tables; the string ReceteNo here is a separate column.
 */
namespace BRIVETIX.LocalData.Entities;

/// <summary>Lokal reçete kaydı (<c>LocalReceteler</c>).</summary>
public class LocalRecete
{
    public int No { get; set; }
    public string? EReceteNumara { get; set; }
    public string? ProtokolNumara { get; set; }
    public string? Turu { get; set; }
    public string? TcKimlik { get; set; }
    public string? SahipAdSoyad { get; set; }
    public string? DoktorAdSoyad { get; set; }
    public DateTime? Tarih { get; set; }
    public DateTime? IlacTarihi { get; set; }
    public bool? Durum { get; set; }
    public string? TeslimAlanTc { get; set; }
    public string? TeslimAlanAdSoyad { get; set; }
    public string? IlaclariTeslimAlan { get; set; }
    public string? ProvizyonTipi { get; set; }
    public string? TesisKodu { get; set; }
    public string? ReceteAltTuru { get; set; }
    public string? HastaTuru { get; set; }
    public string? DipTescNo { get; set; }
    public string? DoktorTipi { get; set; }
    public string? DrDipNo { get; set; }
    public string? Brans { get; set; }
    public string? Sertifika { get; set; }
    public string? UyariKodu { get; set; }
    public bool? Karekodlu { get; set; }
    public bool? SiraliDagitim { get; set; }
    public string? Kapsam { get; set; }
    public string? KarekodDurumu { get; set; }
    public string? ReceteNo { get; set; }
    public string? Icd10Kodlari { get; set; }
    public string? Tanilar { get; set; }
    /// <summary>
    /// EF Core's SQLite provider stores decimal as TEXT, which limits comparing or summing these
    /// amounts inside a database query.
    /// </summary>
    public decimal? ReceteKatkiPayiElden { get; set; }
    public decimal? ReceteKatkiPayiMaastan { get; set; }
    public decimal? MuayeneKatkiPayiElden { get; set; }
    public decimal? MuayeneKatkiPayiMaastan { get; set; }
    public decimal? EzcaneIndirimTutari { get; set; }
    public decimal? EzcaneOdenmesiGerekenToplamTutar { get; set; }
    public decimal? IlKatkiPayiMaastan { get; set; }
    public decimal? FiyatFarki { get; set; }
    public decimal? KdvYuzdeSekiz { get; set; }
    public decimal? KdvYuzdeOnSekiz { get; set; }
    public decimal? ToplamTutar { get; set; }
    public decimal? OdenecekTutar { get; set; }
    /// <summary>
    /// These send-state columns are non-nullable, so a new row starts as not sent, with zero
    /// attempts, while the date and error message stay null.
    /// </summary>
    public bool SunucuyaGonderilmeDurum { get; set; }
    public DateTime? SunucuyaGonderilmeTarih { get; set; }
    public int SunucuyaGonderilmeDenemesi { get; set; }
    public string? SunucuyaGonderilmeHataMesaji { get; set; }
    /// <summary>
    /// Versiyon and OncekiVersiyonReceteNo are plain nullable ints; nothing in the model links a
    /// row to another row.
    /// </summary>
    public int? Versiyon { get; set; }
    public int? OncekiVersiyonReceteNo { get; set; }
}
