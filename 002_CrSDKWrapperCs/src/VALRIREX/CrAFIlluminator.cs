/*
 * Byte-backed AF illuminator choice, with Off as 1 and Auto as 2; zero has no name.
 */
namespace VALRIREX
{
    public enum CrAFIlluminator : byte
    {
        CrAFIlluminator_Off = 1,
        CrAFIlluminator_Auto = 2,
    }
}
