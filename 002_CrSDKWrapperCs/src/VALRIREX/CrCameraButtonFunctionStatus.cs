/*
 * Ushort button function status, with Idle as 1 and AnyKeyOn as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrCameraButtonFunctionStatus : ushort
    {
        CrCameraButtonFunctionStatus_Idle = 1,   /*!< Idle */
        CrCameraButtonFunctionStatus_AnyKeyOn = 2,   /*!< AnyKeyOn */
    }
}
