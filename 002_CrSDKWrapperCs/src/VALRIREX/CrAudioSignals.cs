/*
 * Four audio signal modes as bytes, numbered 1 to 4; two of them cover shutter-only and no-shutter
 * sound.
 */
namespace VALRIREX
{
    public enum CrAudioSignals : byte
    {
        CrAudioSignals_Off = 1,
        CrAudioSignals_On = 2,
        CrAudioSignals_OnShutterOnly = 3,
        CrAudioSignals_OnWithoutShutter = 4,
    }
}
