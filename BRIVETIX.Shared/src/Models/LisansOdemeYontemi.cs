/*
 * Three payment method codes as short constants numbered 1 to 3, none of them zero.
 */
namespace BRIVETIX.Shared.Models;

public static class LisansOdemeYontemi
{
    public const short Iyzico = 1;
    public const short Havale = 2;
    public const short PayTr = 3;
}
