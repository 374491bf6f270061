/*
 * Byte-backed on/off switch for AF with shutter, with Off as 1 and On as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrAFWithShutter : byte
    {
        CrAFWithShutter_Off = 1,
        CrAFWithShutter_On = 2,
    }
}
