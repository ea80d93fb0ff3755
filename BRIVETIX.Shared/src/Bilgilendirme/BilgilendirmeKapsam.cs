/*
 * Numbers the scopes Genel, Firma and Istemci as 0, 1 and 2.
 */
namespace BRIVETIX.Shared.Bilgilendirme;

public enum BilgilendirmeKapsam
{
    Genel = 0,
    Firma = 1,
    Istemci = 2
}
