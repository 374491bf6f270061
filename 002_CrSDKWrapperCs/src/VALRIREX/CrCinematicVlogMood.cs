/*
 * Byte-backed mood choice numbered 1 to 4, with Auto first and the named moods after it.
 */
namespace VALRIREX
{
    public enum CrCinematicVlogMood : byte
    {
        CrCinematicVlogMood_Auto = 1,   /*!< Auto */
        CrCinematicVlogMood_Gold = 2,   /*!< Gold */
        CrCinematicVlogMood_Ocean = 3,   /*!< Ocean */
        CrCinematicVlogMood_Forest = 4,   /*!< Forest */
    }
}
