/*
 * Managed form of Lib.CWFTPServerSetting: the strings without their length fields, and the native
 * byte flags as enums. Field order here is free, because only the native struct's layout has to
 * match memory, and there each string sits in a 256-character buffer after all the scalars.
 */
namespace VALRIREX
{
    /* FTP server setting */
    public class CrFTPServerSetting
    {
        public uint serverId;
        public string displayName;
        public CrFTPServerServiceType serviceType;
        public string hostName;
        public ushort portNumber;
        public string userName;
        public CrFTPServerPasswordExists passwordExists;
        public string password;
        public CrFTPServerPassiveMode passiveMode;
        public string destinationDir;
        public CrFTPServerUsingSecureProtocol secureProtocol;
        public CrFTPServerDirectoryHierarchyType directoryHierarchyType;
        public CrFTPServerSameNameFileOverwriteType overwriteType;
        public CrFTPServerRootCertificateErrorSetting rootCertificateErrorSetting;
    }
}
