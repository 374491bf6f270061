namespace VALRIREX
{
    public enum CrCameraObjectIdType : uint
    {
        CAMERAOBJECTID_TYPE_USB = 0x0,  /* USB type */
        CAMERAOBJECTID_TYPE_IP = 0x2,   /* IP type */
    }

    /* Camera found by Lib.EnumCameraObjects */
    public class CrCameraObjectInfo
    {
        public string szName;
        public string szModel;
        public string szConnectionTypeName;
        public string szAdaptorName;
        public string szGuid;
        public string szPairingNecessity;
        public byte[] byArrId;
        public uint nNameSize;
        public uint nModelSize;
        public uint nIdSize;
        public uint nIdType;
        public uint nConnectionStatus;
        public uint nSSHsupport;
        public short usbPid;

        /* ID as text: USB serial number, or IP type bytes as hex separated by ':' */
        public string ParseId()
        {
            // Only the IP type is shown as hex. USB and every other nIdType value are read as
            // ASCII text.
            if ((uint)CrCameraObjectIdType.CAMERAOBJECTID_TYPE_IP == nIdType)
            {
                // BitConverter joins the bytes with '-', which is swapped for ':'. For example,
                // bytes 0x0A, 0x1B, 0xFF give "0A:1B:FF". An nIdSize larger than byArrId.Length
                // throws an exception.
                return System.BitConverter.ToString(byArrId, 0, (int)nIdSize).Replace('-', ':');
            }
            // Trailing NUL padding is trimmed, so an ID stored in a zero-filled buffer comes back
            // without it.
            return System.Text.Encoding.ASCII.GetString(byArrId, 0, (int)nIdSize).TrimEnd('\0');
        }
    }
}
