/*
 * Byte-backed on/off switch for autofocus hold, with Off as 1 and On as 2.
 */
namespace VALRIREX
{
    public enum CrAutoFocusHold : byte
    {
        CrAutoFocusHold_Off = 1,   /*!< Off */
        CrAutoFocusHold_On = 2,   /*!< On */
    }
}
