/*
 * Byte-backed camera shake state, with NoError as 1 and Error as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrCameraShakeStatus : byte
    {
        CrCameraShakeStatus_NoError = 1,   /*!< No Error */
        CrCameraShakeStatus_Error = 2,   /*!< Error */
    }
}
