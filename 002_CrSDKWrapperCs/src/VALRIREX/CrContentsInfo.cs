/*
 * Describes one camera content item: its type, directory and file numbers, grouping, timestamps,
 * rating and shot marks. It also owns a list of CrContentsFile entries for the files that belong
 * to it. The count fields sit next to the collections they describe.
 */
namespace VALRIREX
{
    public enum CrContentsInfo_ContentType : uint
    {
        CrContentsInfo_ContentType_Unspecified = 0x0,

        CrContentsInfo_ContentType_Dcf = 0x1,

        CrContentsInfo_ContentType_M4style = 0x4,

        CrContentsInfo_ContentType_Xdstyle = 0x8,

        CrContentsInfo_ContentType_Pxstyle = 0x10,
    }

    public enum CrContentsInfo_GroupType : uint
    {
        CrContentsInfo_GroupType_Unspecified = 0x0,

        CrContentsInfo_GroupType_Continuation = 0x1,

        CrContentsInfo_GroupType_Timelapse = 0x2,

        CrContentsInfo_GroupType_Bracket = 0x3,
    }

    /// <summary>
    /// The underlying type is int so NotRequired can be -1; ratings 1 to 5 map directly to their
    /// values.
    /// </summary>
    public enum CrContentsInfo_Rating : int
    {
        CrContentsInfo_Rating_NotRequired = -0x1,

        CrContentsInfo_Rating_Nothing = 0x0,

        CrContentsInfo_Rating_1 = 0x1,

        CrContentsInfo_Rating_2 = 0x2,

        CrContentsInfo_Rating_3 = 0x3,

        CrContentsInfo_Rating_4 = 0x4,

        CrContentsInfo_Rating_5 = 0x5,
    }

    /* Contents information */
    public class CrContentsInfo
    {
        public CrContentsInfo_ContentType contentType;
        public uint contentId;
        public uint dirNumber;
        public uint fileNumber;
        public CrContentsInfo_GroupType groupType;
        public uint groupId;
        /// <summary>
        /// Byte flag; the class does not tie it to groupId or groupType.
        /// </summary>
        public byte representative;
        public CrCaptureDate creationDatetimeUTC;
        public CrCaptureDate modificationDatetimeUTC;
        public CrCaptureDate creationDatetimeLocaltime;
        public CrCaptureDate modificationDatetimeLocaltime;
        public CrContentsInfo_Rating rating;
        public byte protectionStatus;
        public byte dummyContent;
        /// <summary>
        /// Count paired with the shotMark array; nothing here keeps the two in step.
        /// </summary>
        public uint shotMarkNum;
        /// <summary>
        /// Count paired with the files list; nothing here keeps it equal to files.Count.
        /// </summary>
        public uint filesNum;
        public uint[] shotMark;
        public System.Collections.Generic.List<CrContentsFile> files;
    }
}
