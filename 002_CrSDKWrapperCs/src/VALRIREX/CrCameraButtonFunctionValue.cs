/*
 * Ushort value for a button function, with Up as 1 and Down as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrCameraButtonFunctionValue : ushort
    {
        CrCameraButtonFunctionValue_Up = 1,  /*!< Up */
        CrCameraButtonFunctionValue_Down = 2,  /*!< Down */
    }
}
