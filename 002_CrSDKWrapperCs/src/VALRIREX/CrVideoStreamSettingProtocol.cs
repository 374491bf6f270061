/*
 * One-byte enum without named members; CrVideoStreamSetting.protocol has this type.
 */
namespace VALRIREX
{
    public enum CrVideoStreamSettingProtocol : byte
    {
    }
}
