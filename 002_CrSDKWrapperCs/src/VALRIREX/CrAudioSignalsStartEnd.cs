/*
 * Byte-backed on/off switch for start and end audio signals, numbered from 1, so zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrAudioSignalsStartEnd : byte
    {
        CrAudioSignalsStartEnd_Off = 1,
        CrAudioSignalsStartEnd_On = 2,
    }
}
