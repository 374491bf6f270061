namespace VALRIREX
{
    /* Image data (pData: buffer the image is written to) */
    public class CrImageDataBlock
    {
        public uint frameNo;
        /// <summary>
        /// size is stored apart from pData.Length, and nothing here keeps the two equal.
        /// </summary>
        public uint size;
        public uint timeCode;
        public byte[] pData;
    }
}
