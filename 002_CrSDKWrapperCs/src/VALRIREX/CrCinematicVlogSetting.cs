/*
 * Byte-backed on/off switch for the vlog setting, with Off as 1 and On as 2.
 */
namespace VALRIREX
{
    public enum CrCinematicVlogSetting : byte
    {
        CrCinematicVlogSetting_Off = 1,   /*!< [Off] */
        CrCinematicVlogSetting_On = 2,   /*!< [On] */
    }
}
