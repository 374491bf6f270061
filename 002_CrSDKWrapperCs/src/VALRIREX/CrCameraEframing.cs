/*
 * Byte-backed on/off switch for camera e-framing, with Off as 1 and On as 2.
 */
namespace VALRIREX
{
    public enum CrCameraEframing : byte
    {
        CrCameraEframing_Off = 1,   /*!< [Off]*/
        CrCameraEframing_On = 2,   /*!< [On]*/
    }
}
