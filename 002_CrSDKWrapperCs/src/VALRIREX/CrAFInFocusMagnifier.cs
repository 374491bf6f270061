/*
 * Byte-backed on/off switch for the in-focus magnifier, numbered from 1, so a default zero matches
 * no member.
 */
namespace VALRIREX
{
    public enum CrAFInFocusMagnifier : byte
    {
        CrAFInFocusMagnifier_Off = 1,
        CrAFInFocusMagnifier_On = 2,
    }
}
