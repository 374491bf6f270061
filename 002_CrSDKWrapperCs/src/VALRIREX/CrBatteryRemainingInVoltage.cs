/*
 * Uint battery voltage value whose only named member, Untaken, is the all-ones 0xffffffff.
 */
namespace VALRIREX
{
    public enum CrBatteryRemainingInVoltage : uint
    {
        CrBatteryRemainingInVoltage_Untaken = 0xffffffff,     /**< Untaken */
    }
}
