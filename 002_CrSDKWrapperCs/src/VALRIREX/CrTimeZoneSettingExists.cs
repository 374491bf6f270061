/*
 * One-byte enum without named members, typing the three exists flags of CrTimeZoneSetting.
 */
namespace VALRIREX
{
    public enum CrTimeZoneSettingExists : byte
    {
    }
}
