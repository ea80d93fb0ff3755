/*
 * Numbers the levels Bilgi, Uyari and Kritik as 0 to 2, in rising order.
 */
namespace BRIVETIX.Shared.Bilgilendirme;

public enum BilgilendirmeTur
{
    Bilgi = 0,
    Uyari = 1,
    Kritik = 2
}
