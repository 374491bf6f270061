/*
 * Byte-backed audio level control mode, with Auto as 1 and Manual as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrAudioInputCHLevelControl : byte
    {
        CrAudioInputCHLevelControl_Auto = 1,
        CrAudioInputCHLevelControl_Manual = 2,
    }
}
