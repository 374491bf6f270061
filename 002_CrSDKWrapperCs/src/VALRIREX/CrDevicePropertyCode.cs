namespace VALRIREX
{
    /// <summary>
    /// Members are fixed property codes, not a sequence. The gaps between 594, 781 and 1800 are
    /// expected, and values must not be renumbered.
    /// </summary>
    public enum CrDevicePropertyCode : uint
    {
        GridLineDisplay = 594,                  /* Grid line display */
        GridLineDisplayPlayback = 781,          /* Grid line display in playback */
        GridLineType = 782,                     /* Grid line type */
        FreeSlot1_Status = 1800,                /* Media slot 1 status */
        FreeSlot3_Status = 1805,                /* Media slot 2 status */
        Firmware_Version = 2009,                /* Firmware version (a supported model has it) */
    }
}
