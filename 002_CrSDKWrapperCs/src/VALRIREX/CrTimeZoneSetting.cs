/*
 * Flattened form of Lib.CWTimeZoneSetting: each nested exists/value pair becomes two adjacent
 * fields here.
 */
namespace VALRIREX
{
    /* Time zone setting */
    public class CrTimeZoneSetting
    {
        public CrTimeZoneSettingExists dateTimeExists;
        public ulong dateTime;
        public CrTimeZoneSettingExists areaExists;
        public int area;
        public CrTimeZoneSettingExists daylightExists;
        public CrDaylightSavings daylight;
    }
}
