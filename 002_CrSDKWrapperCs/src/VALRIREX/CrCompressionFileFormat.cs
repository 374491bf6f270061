/*
 * Byte-backed compression file format, with JPEG as 1 and the two HEIF chroma forms as 2 and 3.
 */
namespace VALRIREX
{
    public enum CrCompressionFileFormat : byte
    {

        CrCompressionFileFormat_JPEG = 1,   /*!< JPEG */
        CrCompressionFileFormat_HEIF_422 = 2,   /*!< HEIF422 */
        CrCompressionFileFormat_HEIF_420 = 3,   /*!< HEIF420 */
    }
}
