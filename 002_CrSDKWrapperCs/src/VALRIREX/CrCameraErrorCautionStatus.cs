/*
 * Byte-backed camera error or caution state, with NoError as 1 and Error as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrCameraErrorCautionStatus : byte
    {
        CrCameraErrorCautionStatus_NoError = 1,   /*!< No Error */
        CrCameraErrorCautionStatus_Error = 2,   /*!< Error */
    }
}
