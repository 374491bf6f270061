/*
 * Byte-backed auto review setting whose only named value is Off at 0; other values are unnamed.
 */
namespace VALRIREX
{
    public enum CrAutoReview : byte
    {
        CrAutoReview_Off = 0,
    }
}
