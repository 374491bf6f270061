/*
 * Byte-backed choice of audio input type, with MIC as 1 and LINE as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrAudioInputTypeSelect : byte
    {
        CrAudioInputTypeSelect_MIC = 1,
        CrAudioInputTypeSelect_LINE = 2,
    }
}
