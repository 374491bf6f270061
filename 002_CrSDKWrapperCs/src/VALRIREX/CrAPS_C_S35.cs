/*
 * Byte-backed three-way sensor crop choice, with Off as 1, On as 2 and Auto as 3.
 */
namespace VALRIREX
{
    public enum CrAPS_C_S35 : byte
    {
        CrAPS_C_S35_Off = 1,
        CrAPS_C_S35_On = 2,
        CrAPS_C_S35_Auto = 3,
    }
}
