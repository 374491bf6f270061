/*
 * Managed form of Lib.CWFTPJobInfo without its three UInt16 length fields; the signed native
 * slotId and jobStatus appear here as enums.
 */
namespace VALRIREX
{
    /* FTP job */
    public class CrFTPJobInfo
    {
        public uint serverId;
        public uint jobId;
        public CrFTPJobSlotId slotId;
        public CrFTPJobStatus jobStatus;
        public uint chunkNum;
        public ulong fileSize;
        public ulong transferSize;
        public string clipName;
        public string mainName;
        public string metaName;
    }
}
