/*
 * Byte-backed audio recording switch that starts at zero, so Off is 0 and On is 1, unlike the 1/2
 * on/off enums.
 */
namespace VALRIREX
{
    public enum CrAudioRecording : byte
    {
        CrAudioRecording_Off = 0,   /*!< [Off]*/
        CrAudioRecording_On = 1,   /*!< [On]*/
    }
}
