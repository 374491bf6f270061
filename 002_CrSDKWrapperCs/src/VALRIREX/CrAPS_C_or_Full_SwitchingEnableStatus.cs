/*
 * Byte flag for whether crop or full switching can be done: 0 means disabled and 1 means enabled.
 */
namespace VALRIREX
{
    public enum CrAPS_C_or_Full_SwitchingEnableStatus : byte
    {
        CrAPS_C_or_Full_Switching_Disable = 0,
        CrAPS_C_or_Full_Switching_Enable = 1,
    }
}
