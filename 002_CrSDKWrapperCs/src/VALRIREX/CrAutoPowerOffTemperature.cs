/*
 * Byte-backed auto power off temperature threshold, with Standard as 1 and High as 2.
 */
namespace VALRIREX
{
    public enum CrAutoPowerOffTemperature : byte
    {
        CrAutoPowerOffTemperature_Standard = 1,   /*!< Standard */
        CrAutoPowerOffTemperature_High = 2,   /*!< High */
    }
}
