/*
 * Byte-backed on/off choice for the antidust shutter at power off, numbered from 1, so zero is
 * unnamed.
 */
namespace VALRIREX
{
    public enum CrAntidustShutterWhenPowerOff : byte
    {
        CrAntidustShutterWhenPowerOff_Off = 1,   /*!< [Off] */
        CrAntidustShutterWhenPowerOff_On = 2,   /*!< [On] */
    }
}
