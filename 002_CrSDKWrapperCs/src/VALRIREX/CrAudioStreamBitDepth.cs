/*
 * Stream bit depth as a byte code, 1 to 3, not the bit count itself; for example 24 bit is 2.
 */
namespace VALRIREX
{
    public enum CrAudioStreamBitDepth : byte
    {
        CrAudioStreamBitDepth_16bit = 1,
        CrAudioStreamBitDepth_24bit = 2,
        CrAudioStreamBitDepth_32bit = 3,
    }
}
