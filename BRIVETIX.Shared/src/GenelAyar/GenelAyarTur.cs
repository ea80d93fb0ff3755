/*
 * Five kinds, Metin through Sayi, numbered 0 to 4 in order.
 */
namespace BRIVETIX.Shared.GenelAyar;

public enum GenelAyarTur
{
    Metin = 0,
    Boolean = 1,
    Secenek = 2,
    Sifre = 3,
    Sayi = 4
}
