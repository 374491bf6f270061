/*
 * Byte-backed on/off choice for AF assist, with Off as 1 and On as 2; zero has no name.
 */
namespace VALRIREX
{
    public enum CrAFAssist : byte
    {
        CrAFAssist_Off = 1,
        CrAFAssist_On = 2,
    }
}
