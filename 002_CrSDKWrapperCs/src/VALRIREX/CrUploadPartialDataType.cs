/*
 * Kinds of partial upload data as a uint enum; firmware data is 0.
 */
namespace VALRIREX
{
    public enum CrUploadPartialDataType : uint
    {
        CrUploadPartialDataType_FirmwareData = 0x0,      /* Firmware data */
    }
}
