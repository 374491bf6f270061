/*
 * One-byte enum without named members; CrVideoStreamSetting.mode has this type.
 */
namespace VALRIREX
{
    public enum CrStreamModeSetting : byte
    {
    }
}
