/*
 * Stream channel count as a byte, where each value equals its channel count, so 3 has no member.
 */
namespace VALRIREX
{
    public enum CrAudioStreamChannel : byte
    {
        CrAudioStreamChannel_1ch = 1,
        CrAudioStreamChannel_2ch = 2,
        CrAudioStreamChannel_4ch = 4,
    }
}
