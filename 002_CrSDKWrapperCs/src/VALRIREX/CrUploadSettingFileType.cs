/*
 * Kinds of upload setting file as a uint enum with no named members.
 */
namespace VALRIREX
{
    public enum CrUploadSettingFileType : uint
    {
    }
}
