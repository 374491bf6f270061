/*
 * Managed form of Lib.CWVideoStreamSetting in which each length and exists flag sits beside the
 * value it belongs to. The native struct instead puts all three strings after every scalar. Native
 * byte flags become bools here, and byte codes become one-byte enums.
 */
namespace VALRIREX
{
    /* Video stream setting */
    public class CrVideoStreamSetting
    {
        public CrVideoStreamSettingProtocol protocol;
        public uint protocolPermission;
        public ushort urlLength;
        public string url;
        public bool portExists;
        public ushort port;
        public ushort keyLength;
        public bool keyExists;
        public string key;
        public bool latencyExists;
        public uint latency;
        public bool ttlExists;
        public byte ttl;
        public bool cipherExists;
        public CrStreamCipherType cipherType;
        public ushort cipherKeyLength;
        public string cipherKey;
        public bool modeExists;
        public CrStreamModeSetting mode;
    }
}
