/*
 * Slot numbers as a uint enum with no named members; values stay numeric.
 */
namespace VALRIREX
{
    public enum CrSlotNumber : uint
    {
    }
}
