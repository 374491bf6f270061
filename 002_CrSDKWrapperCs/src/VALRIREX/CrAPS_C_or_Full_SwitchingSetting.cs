/*
 * Byte-backed crop or full-frame setting, with Full as 1 and APS-C as 2; zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrAPS_C_or_Full_SwitchingSetting : byte
    {
        CrAPS_C_or_Full_SwitchingSetting_Full = 1,
        CrAPS_C_or_Full_SwitchingSetting_APS_C = 2,
    }
}
