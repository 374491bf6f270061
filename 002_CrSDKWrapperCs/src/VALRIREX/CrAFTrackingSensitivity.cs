/*
 * Five tracking sensitivity steps as bytes; each member's value equals its step number, from 1 to
 * 5.
 */
namespace VALRIREX
{
    public enum CrAFTrackingSensitivity : byte
    {
        CrAFTrackingSensitivity_1 = 1,
        CrAFTrackingSensitivity_2 = 2,
        CrAFTrackingSensitivity_3 = 3,
        CrAFTrackingSensitivity_4 = 4,
        CrAFTrackingSensitivity_5 = 5,
    }
}
