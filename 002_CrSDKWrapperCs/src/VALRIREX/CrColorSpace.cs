/*
 * Byte-backed color space choice, with sRGB as 1 and AdobeRGB as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrColorSpace : byte
    {
        CrColorSpace_SRGB = 1,   /*!< sRGB */
        CrColorSpace_AdobeRGB = 2,   /*!< AdobeRGB */
    }
}
