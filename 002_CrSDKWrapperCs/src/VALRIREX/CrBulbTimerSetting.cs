/*
 * Byte-backed bulb timer switch that starts at zero, so Off is 0 and On is 1.
 */
namespace VALRIREX
{
    public enum CrBulbTimerSetting : byte
    {
        CrBulbTimerSetting_Off = 0,
        CrBulbTimerSetting_On = 1,
    }
}
