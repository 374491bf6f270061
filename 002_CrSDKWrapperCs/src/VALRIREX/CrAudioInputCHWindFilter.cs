/*
 * Byte-backed on/off switch for the wind filter on an input channel, numbered from 1.
 */
namespace VALRIREX
{
    public enum CrAudioInputCHWindFilter : byte
    {
        CrAudioInputCHWindFilter_Off = 1,
        CrAudioInputCHWindFilter_On = 2,
    }
}
