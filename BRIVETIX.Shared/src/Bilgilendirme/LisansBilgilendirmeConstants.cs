/*
 * Holds the fixed Turkish title string in LisansBilgilendirmeConstants.LisansUzatildiBaslik for
 * reuse.
 */
namespace BRIVETIX.Shared.Bilgilendirme;

public static class LisansBilgilendirmeConstants
{
    public const string LisansUzatildiBaslik = "Lisansınız uzatıldı";
}
