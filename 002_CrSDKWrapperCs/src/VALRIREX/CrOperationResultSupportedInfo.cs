namespace VALRIREX
{
    /* Operation result supported information */
    public class CrOperationResultSupportedInfo
    {
        public CrSdkApi api;
        /// <summary>
        /// code is a raw uint and is not tied to any enum here.
        /// </summary>
        public uint code;
    }
}
