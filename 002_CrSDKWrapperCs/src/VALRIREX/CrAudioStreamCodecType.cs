/*
 * Single stream codec member with byte value 32; every other byte value is unnamed.
 */
namespace VALRIREX
{
    public enum CrAudioStreamCodecType : byte
    {
        CrAudioStreamCodecType_AACLC = 32,
    }
}
