/*
 * Uint battery minutes value whose only named member, Untaken, is the all-ones 0xffffffff.
 */
namespace VALRIREX
{
    public enum CrBatteryRemainingInMinutes : uint
    {
        CrBatteryRemainingInMinutes_Untaken = 0xffffffff,     /**< Untaken */
    }
}
