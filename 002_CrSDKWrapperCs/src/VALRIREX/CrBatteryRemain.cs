/*
 * Ushort battery remaining value whose only named member, Untaken, is the all-ones 0xffff.
 */
namespace VALRIREX
{
    public enum CrBatteryRemain : ushort
    {
        CrBatteryRemain_Untaken = 0xffff,     /**< Untaken */
    }
}
