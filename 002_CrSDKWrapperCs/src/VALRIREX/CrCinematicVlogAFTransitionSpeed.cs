/*
 * Byte-backed AF transition speed numbered from fastest to slowest: High is 1, Middle is 2 and Low
 * is 3.
 */
namespace VALRIREX
{
    public enum CrCinematicVlogAFTransitionSpeed : byte
    {
        CrCinematicVlogAFTransitionSpeed_High = 1,   /*!< High */
        CrCinematicVlogAFTransitionSpeed_Middle = 2,   /*!< Middle */
        CrCinematicVlogAFTransitionSpeed_Low = 3,   /*!< Low */
    }
}
