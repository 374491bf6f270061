/*
 * One-byte enum without named members, typing zoomOnlyValue of CrZoomAndFocusPresetInfo.
 */
namespace VALRIREX
{
    public enum CrZoomAndFocusPresetZoomOnlyValue : byte
    {
    }
}
