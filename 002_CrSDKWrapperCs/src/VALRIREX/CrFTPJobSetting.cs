/*
 * Managed form of Lib.CWFTPJobSetting that holds the strings but none of the native length fields;
 * the order differs too, since clipPath comes fourth here and last in the native struct.
 */
namespace VALRIREX
{
    /* FTP job to add */
    public class CrFTPJobSetting
    {
        public CrFTPJobTrimType trimType;
        public uint serverId;
        public CrFTPJobSlotId slotId;
        public string clipPath;
        public string metaPath;
        public string transferDir;
        public uint inFrame;
        public uint outFrame;
        public uint duration;
        public string destClipName;
        public byte[] umid;
        public string videoType;
        public CrFTPJobCompleteAction compJobAction;
        public CrFTPJobDeleteAction deleteJobAction;
    }
}
