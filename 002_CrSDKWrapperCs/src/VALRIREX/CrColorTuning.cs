/*
 * Byte bounds for color tuning: Min 0 and Max 255 cover the whole byte range.
 */
namespace VALRIREX
{
    public enum CrColorTuning : byte
    {
        CrColorTuning_Min = 0,
        CrColorTuning_Max = 255,
    }
}
