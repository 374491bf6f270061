/*
 * Managed counterpart of Lib.CWCaptureDate, holding year through milliseconds as separate fields.
 */
namespace VALRIREX
{
    /* Capture date */
    public class CrCaptureDate
    {
        public ushort year;
        public byte month;
        public byte day;
        public byte hour;
        public byte minute;
        public byte sec;
        public ushort msec;
    }
}
