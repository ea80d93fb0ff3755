/*
 * Two scopes, Firma = 1 and Istemci = 2; an unset value (0) matches no member.
 */
namespace BRIVETIX.Shared.UygulamaAyar;

public enum UygulamaAyarKapsam
{
    Firma = 1,
    Istemci = 2
}
