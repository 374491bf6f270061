/*
 * Audio input channel source as a byte: Off is 1, and the sources that follow run from 2 to 8, so
 * the physical inputs never use 0 or 1; a default zero matches no member.
 */
namespace VALRIREX
{
    public enum CrAudioInputCHInputSelect : byte
    {
        CrAudioInputCHInputSelect_Off = 1,
        CrAudioInputCHInputSelect_INPUT1 = 2,
        CrAudioInputCHInputSelect_INPUT2 = 3,
        CrAudioInputCHInputSelect_InternalMIC = 4,
        CrAudioInputCHInputSelect_ShoeCH1 = 5,
        CrAudioInputCHInputSelect_ShoeCH2 = 6,
        CrAudioInputCHInputSelect_StereoMicJackL = 7,
        CrAudioInputCHInputSelect_StereoMicJackR = 8,
    }
}
