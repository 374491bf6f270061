/*
 * Managed form of Lib.CWMtpFolderInfo: a handle and its folder name.
 */
namespace VALRIREX
{
    /* Date folder */
    public class CrMtpFolderInfo
    {
        public uint handle;
        public string folderName;
    }
}
