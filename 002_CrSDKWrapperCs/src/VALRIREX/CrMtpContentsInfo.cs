/*
 * Managed form of Lib.CWMtpContentsInfo; the native dateChar buffer appears here as dateStr.
 */
namespace VALRIREX
{
    /* Contents detail information */
    public class CrMtpContentsInfo
    {
        public uint handle;
        public uint parentFolderHandle;
        public ulong contentSize;
        public string dateStr;
        public uint width;
        public uint height;
        public string fileName;
    }
}
