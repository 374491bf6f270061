/*
 * Managed form of Lib.CWMediaProfileInfo: the seventeen native 256-character buffers become
 * ordinary strings, umid stays a byte array, and the native one-byte trimming flag becomes a bool.
 * This class has no layout attributes, so only the native struct's field order matters.
 */
namespace VALRIREX
{
    /* Media profile */
    public class CrMediaProfileInfo
    {
        public string contentName;
        public string contentUrl;
        public string contentType;
        public string contentFrameRate;
        public string contentAspectRatio;
        public string contentChannel;
        public string contentVideoType;
        public string contentAudioType;
        public string thumbnailUrl;
        public string proxyUrl;
        public string proxyType;
        public string proxyFrameRate;
        public string proxyAspectRatio;
        public string proxyChannel;
        public string proxyVideoType;
        public string proxyAudioType;
        public string metaUrl;
        public byte[] umid;
        public uint duration;
        public uint restrictionFrame;
        public bool isTrimingAvailable;
    }
}
