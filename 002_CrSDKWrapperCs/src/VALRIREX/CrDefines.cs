/*
 * Collects numeric limits and flags as constants in one static class, and each caller compiles the
 * values in directly.
 */
namespace VALRIREX
{
    public static class CrDefines
    {
        public const int CrChanged = 1;
        public const int SETSAVEINFO_AUTO_NUMBER = -1;
        public const uint USB_SERIAL_LENGTH = 12;
        public const uint FTPTRANSFERSETTING_SAVEREAD_PASSWORD_MAX = 33;
        public const uint REMOTETRANSFER_PARTIAL_FILE_SIZE_MIN = 1;
        /// <summary>
        /// 2147483647 equals int.MaxValue, so this maximum also fits in a signed int.
        /// </summary>
        public const uint REMOTETRANSFER_PARTIAL_FILE_SIZE_MAX = 2147483647;
        public const uint OSD_IMAGE_MAX_SIZE = 2465792;
    };

}
