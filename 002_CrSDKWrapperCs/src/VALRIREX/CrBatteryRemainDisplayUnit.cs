/*
 * Byte-backed unit for the battery remaining display, with minute as 1, percent as 2 and voltage
 * as 3.
 */
namespace VALRIREX
{
    public enum CrBatteryRemainDisplayUnit : byte
    {
        CrBatteryRemainDisplayUnit_minute = 1,   /*!< minute */
        CrBatteryRemainDisplayUnit_percent = 2,   /*!< percent */
        CrBatteryRemainDisplayUnit_voltage = 3,   /*!< voltage */
    }
}
