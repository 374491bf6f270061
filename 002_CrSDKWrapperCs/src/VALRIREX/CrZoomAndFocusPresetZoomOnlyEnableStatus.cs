/*
 * One-byte enum without named members, typing zoomOnlyEnableStatus of CrZoomAndFocusPresetInfo.
 */
namespace VALRIREX
{
    public enum CrZoomAndFocusPresetZoomOnlyEnableStatus : byte
    {
    }
}
