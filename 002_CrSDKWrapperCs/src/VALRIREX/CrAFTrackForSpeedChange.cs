/*
 * Three ordered AF tracking responses as bytes, from Stable at 1 to Responsive at 3.
 */
namespace VALRIREX
{
    public enum CrAFTrackForSpeedChange : byte
    {
        CrAFTrackForSpeedChange_Stable = 1,
        CrAFTrackForSpeedChange_Standard = 2,
        CrAFTrackForSpeedChange_Responsive = 3,
    }
}
