/*
 * Managed form of Lib.CWMoviePlaybackSetting without ipAddressLength, with the UInt32 slot id
 * typed as CrSlotNumber.
 */
namespace VALRIREX
{
    /* Movie playback setting */
    public class CrMoviePlaybackSetting
    {
        public CrSlotNumber slotId;
        public uint contentsId;
        public uint fileId;
        public uint downTime;
        public ushort videoPort;
        public ushort audioPort;
        public ushort metaPort;
        public string ipAddress;
    }
}
