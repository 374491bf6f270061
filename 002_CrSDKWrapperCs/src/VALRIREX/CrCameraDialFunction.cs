namespace VALRIREX
{
    /// <summary>
    /// Same upper-16-bit layout as the button codes, but counted from 0x4001; ControlWheel is
    /// 0x40010000.
    /// </summary>
    public enum CrCameraDialFunction : uint
    {
        CrCameraDialFunction_ControlWheel = 0x40010000, /**< Control Wheel */
        CrCameraDialFunction_FrontDial = 0x40020000, /**< Front Dial */
        CrCameraDialFunction_RearDialL = 0x40030000, /**< Rear Dial L */
        CrCameraDialFunction_RearDialR = 0x40040000, /**< Rear Dial R */
    }
}
