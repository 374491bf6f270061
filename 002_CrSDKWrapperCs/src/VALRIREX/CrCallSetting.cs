/*
 * Byte-backed on/off switch for the call setting, with Off as 1 and On as 2.
 */
namespace VALRIREX
{
    public enum CrCallSetting : byte
    {
        CrCallSetting_Off = 1,
        CrCallSetting_On = 2,
    }
}
