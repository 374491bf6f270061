/*
 * Byte-backed flag for whether a base look applies in playback, with Applicable as 1 and Not
 * Applicable as 2.
 */
namespace VALRIREX
{
    public enum CrBaseLookAppliedofPlayback : byte
    {
        CrBaseLookAppliedofPlayback_Applicable = 1,   /*!< Applicable */
        CrBaseLookAppliedofPlayback_Not_Applicable = 2,   /*!< Not Applicable */
    }
}
