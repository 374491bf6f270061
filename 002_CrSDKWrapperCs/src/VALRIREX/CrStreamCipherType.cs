/*
 * One-byte enum without named members, used as CrVideoStreamSetting.cipherType.
 */
namespace VALRIREX
{
    public enum CrStreamCipherType : byte
    {
    }
}
