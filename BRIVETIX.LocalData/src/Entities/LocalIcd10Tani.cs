/*
 * ICD-10 diagnosis row tied to a prescription only through the nullable ReceteNo column; no
 * relationship is configured, so nothing enforces that link.
 */
namespace BRIVETIX.LocalData.Entities;

/// <summary>Reçetenin ICD-10 tanısı (<c>LocalIcd10Tanilari</c>).</summary>
public class LocalIcd10Tani
{
    public int No { get; set; }
    public int? ReceteNo { get; set; }
    public string? Icd10Kodu { get; set; }
    public string? Tani { get; set; }
    public bool Durum { get; set; }
    public DateTime? Tarih { get; set; }
}
