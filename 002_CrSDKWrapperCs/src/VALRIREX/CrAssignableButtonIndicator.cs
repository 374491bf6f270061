/*
 * Byte-backed on/off state for an assignable button indicator, with Off as 1 and On as 2.
 */
namespace VALRIREX
{
    public enum CrAssignableButtonIndicator : byte
    {
        CrAssignableButtonIndicator_Off = 1,
        CrAssignableButtonIndicator_On = 2,
    }
}
