/*
 * Ushort bounds for color temperature: Min 0 and Max 65535 cover the whole ushort range.
 */
namespace VALRIREX
{
    public enum CrColortemp : ushort
    {
        CrColortemp_Min = 0,
        CrColortemp_Max = 65535,
    }
}
