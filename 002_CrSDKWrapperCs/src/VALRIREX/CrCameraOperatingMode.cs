namespace VALRIREX
{
    /// <summary>
    /// Record is 1 and Playback is 2; zero is unnamed.
    /// </summary>
    public enum CrCameraOperatingMode : byte
    {
        CrCameraOperatingMode_Record = 1,   /** Record mode */
        CrCameraOperatingMode_Playback = 2,   /** Playback mode */
    }
}
