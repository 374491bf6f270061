/*
 * Byte-backed on/off switch for auto slow shutter, numbered from 1, so zero is unnamed.
 */
namespace VALRIREX
{
    public enum CrAutoSlowShutter : byte
    {
        CrAutoSlowShutter_Off = 1,   /*!< Off */
        CrAutoSlowShutter_On = 2,   /*!< On */
    }
}
