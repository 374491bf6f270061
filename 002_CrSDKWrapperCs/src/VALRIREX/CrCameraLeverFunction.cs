/*
 * Uint lever function code whose only member, TeleWideLever, is 0x50010000.
 */
namespace VALRIREX
{
    public enum CrCameraLeverFunction : uint
    {
        CrCameraLeverFunction_TeleWideLever = 0x50010000, /**< Tele-wide zoom */
    }
}
