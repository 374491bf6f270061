/*
 * Managed form of Lib.CWZoomAndFocusPresetInfo: isExists becomes a bool, and lensModelNameLength
 * is not kept.
 */
namespace VALRIREX
{
    /* Zoom and focus preset */
    public class CrZoomAndFocusPresetInfo
    {
        public bool isExists;
        public uint focalDistance;
        public uint zoomDistance;
        public CrZoomAndFocusPresetZoomOnlyEnableStatus zoomOnlyEnableStatus;
        public CrZoomAndFocusPresetZoomOnlyValue zoomOnlyValue;
        public string lensModelName;
    }
}
