namespace VALRIREX
{
    /* Live view image information */
    public class CrImageInfo
    {
        public uint width;
        public uint height;
        /// <summary>
        /// bufferSize is taken as given and is not computed from width and height here.
        /// </summary>
        public uint bufferSize;
    }
}
