namespace VALRIREX
{
    /* OSD image data (pData: buffer the image is written to) */
    public class CrOSDImageDataBlock
    {
        public uint frameNo;
        public uint imageSize;
        /// <summary>
        /// metaInfo is a struct, so it is copied on assignment and is never null.
        /// </summary>
        public CrOSDImageMetaInfo metaInfo;
        public byte[] pData;
    }
}
