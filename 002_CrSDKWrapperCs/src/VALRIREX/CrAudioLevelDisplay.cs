/*
 * Byte-backed on/off switch for the audio level display, with Off as 1 and On as 2.
 */
namespace VALRIREX
{
    public enum CrAudioLevelDisplay : byte
    {
        CrAudioLevelDisplay_Off = 1,
        CrAudioLevelDisplay_On = 2,
    }
}
