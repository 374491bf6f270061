/*
 * Byte-backed on/off switch for automatic media switching, with Off as 1 and On as 2.
 */
namespace VALRIREX
{
    public enum CrAutoSwitchMedia : byte
    {
        CrAutoSwitchMedia_Off = 1,
        CrAutoSwitchMedia_On = 2,
    }
}
