/*
 * Describes one file within a camera content item. It holds path, format and size, plus optional
 * image, video and audio parameter blocks. CrContentsFile owns one object of each parameter class,
 * each paired with a byte flag that tells whether that block is present. The uint enums type the
 * video and audio fields so that raw values read as named constants. The classes hold only public
 * fields and no logic, so the code that fills them decides what each field contains.
 */
namespace VALRIREX
{
    /// <summary>
    /// Unspecified is 0, so a zeroed field means no ratio was given. The numbering differs from
    /// CrAspectRatioIndex (3:2 is 3 here but 1 there), so a value can't be cast from one type to
    /// the other.
    /// </summary>
    public enum CrContentsFile_AspectRatio : uint
    {
        CrContentsFile_AspectRatio_Unspecified = 0x0,
        CrContentsFile_AspectRatio_4_3 = 0x1,
        CrContentsFile_AspectRatio_16_9 = 0x2,
        CrContentsFile_AspectRatio_3_2 = 0x3,
        CrContentsFile_AspectRatio_1_1 = 0x4,
        CrContentsFile_AspectRatio_17_9 = 0x5,
        CrContentsFile_AspectRatio_256_135 = 0x6,
    }

    /// <summary>
    /// The values are sparse: linear PCM is 0x1 and AAC-LC jumps to 0x180 (384), so check for exact
    /// members and not for ranges.
    /// </summary>
    public enum CrContentsFile_AudioCodec : uint
    {
        CrContentsFile_AudioCodec_Unspecified = 0x0,
        CrContentsFile_AudioCodec_LinearPcm = 0x1,
        CrContentsFile_AudioCodec_AacLc = 0x180,
    }

    /// <summary>
    /// YCbCr formats sit at 0x1 to 0x3 and RGB formats start at 0x11, so the second hex digit sets
    /// RGB apart from YCbCr.
    /// </summary>
    public enum CrContentsFile_ColorFormat : uint
    {
        /**
         * @brief	Undefined color format
         */
        CrContentsFile_ColorFormat_Unspecified = 0x0,

        /**
         * @brief	YCbCr420
         */
        CrContentsFile_ColorFormat_YCbCr420 = 0x1,

        /**
         * @brief	YCbCr411
         */
        CrContentsFile_ColorFormat_YCbCr411 = 0x2,

        /**
         * @brief	YCbCr422
         */
        CrContentsFile_ColorFormat_YCbCr422 = 0x3,

        /**
         * @brief	RGB444
         */
        CrContentsFile_ColorFormat_RGB444 = 0x11,

        /**
         * @brief	RGBA4444
         */
        CrContentsFile_ColorFormat_RGBA4444 = 0x12,
    }

    /// <summary>
    /// The format codes are sparse fixed values and not an ordinal range. Only Unspecified is 0, so
    /// compare against members and not with less-than or greater-than.
    /// </summary>
    public enum CrContentsFile_FileFormat : uint
    {

        CrContentsFile_FileFormat_Unspecified = 0x0,

        CrContentsFile_FileFormat_Jpeg = 0x3801,

        CrContentsFile_FileFormat_Raw = 0xB101,

        CrContentsFile_FileFormat_Heif = 0xB110,

        CrContentsFile_FileFormat_Wav = 0x3008,

        CrContentsFile_FileFormat_Mp4 = 0xB982,

        CrContentsFile_FileFormat_Xml = 0xBA82,
    }

    /// <summary>
    /// Unspecified is 0, LongGop is 1 and IntraFrame is 2, so a zeroed field reads as unspecified.
    /// </summary>
    public enum CrContentsFile_GopStructure : uint
    {

        CrContentsFile_GopStructure_Unspecified = 0x0,

        CrContentsFile_GopStructure_LongGop = 0x1,

        CrContentsFile_GopStructure_IntraFrame = 0x2,
    }

    /// <summary>
    /// The high hex digit is the main channel count and the low digit the extra channels. For
    /// example, 0x51 is 5.1, 0x72 is 7.2 and Mono is 0x10, which is one main channel and no extra.
    /// </summary>
    public enum CrContentsFile_NumberOfChannels : uint
    {
        CrContentsFile_NumberOfChannels_Unspecified = 0x0,
        CrContentsFile_NumberOfChannels_Mono = 0x10,
        CrContentsFile_NumberOfChannels_Stereo = 0x20,
        CrContentsFile_NumberOfChannels_2_1_Channels = 0x21,
        CrContentsFile_NumberOfChannels_3_Channels = 0x30,
        CrContentsFile_NumberOfChannels_3_1_Channels = 0x31,
        CrContentsFile_NumberOfChannels_4_Channels = 0x40,
        CrContentsFile_NumberOfChannels_4_1_Channels = 0x41,
        CrContentsFile_NumberOfChannels_5_Channels = 0x50,
        CrContentsFile_NumberOfChannels_5_1_Channels = 0x51,
        CrContentsFile_NumberOfChannels_5_2_Channels = 0x52,
        CrContentsFile_NumberOfChannels_6_Channels = 0x60,
        CrContentsFile_NumberOfChannels_6_1_Channels = 0x61,
        CrContentsFile_NumberOfChannels_6_2_Channels = 0x62,
        CrContentsFile_NumberOfChannels_7_Channels = 0x70,
        CrContentsFile_NumberOfChannels_7_1_Channels = 0x71,
        CrContentsFile_NumberOfChannels_7_2_Channels = 0x72,
        CrContentsFile_NumberOfChannels_8_Channels = 0x80,
        CrContentsFile_NumberOfChannels_8_1_Channels = 0x81,
        CrContentsFile_NumberOfChannels_8_2_Channels = 0x82,
        CrContentsFile_NumberOfChannels_9_Channels = 0x90,
        CrContentsFile_NumberOfChannels_9_1_Channels = 0x91,
        CrContentsFile_NumberOfChannels_9_2_Channels = 0x92,
    }

    /// <summary>
    /// No member is 0, so a zeroed or unset field holds no named profile; the named values run from
    /// High at 1 to Main422_10 at 6.
    /// </summary>
    public enum CrContentsFile_ProfileIndication : uint
    {
        CrContentsFile_ProfileIndication_High = 0x1,
        CrContentsFile_ProfileIndication_Main = 0x2,
        CrContentsFile_ProfileIndication_StereoHigh = 0x3,
        CrContentsFile_ProfileIndication_High422 = 0x4,
        CrContentsFile_ProfileIndication_Main10 = 0x5,
        CrContentsFile_ProfileIndication_Main422_10 = 0x6,
    }


    /// <summary>
    /// The gamma codes are sparse. 0xF000 marks stills RGB and 0xFFFF marks an invalid value, both
    /// far above the video curve codes that end at 0x62.
    /// </summary>
    public enum CrContentsFile_Rdd18metaCaptureGammaEquation : uint
    {

        CrContentsFile_CaptureGammaEquation_Unspecified = 0x0,

        CrContentsFile_CaptureGammaEquation_Cine1 = 0x1,

        CrContentsFile_CaptureGammaEquation_Cine2 = 0x2,

        CrContentsFile_CaptureGammaEquation_Cine3 = 0x3,

        CrContentsFile_CaptureGammaEquation_Cine4 = 0x4,

        CrContentsFile_CaptureGammaEquation_SLog = 0x21,

        CrContentsFile_CaptureGammaEquation_R709_800per = 0x24,

        CrContentsFile_CaptureGammaEquation_SLog2 = 0x28,

        CrContentsFile_CaptureGammaEquation_ReproducedUnknownLabel = 0x30,

        CrContentsFile_CaptureGammaEquation_ItuRRecBt709 = 0x35,

        CrContentsFile_CaptureGammaEquation_UserDefinedCurve9 = 0x49,

        CrContentsFile_CaptureGammaEquation_NxcamStandard = 0x51,

        CrContentsFile_CaptureGammaEquation_NxcamStillCameraLike = 0x52,

        CrContentsFile_CaptureGammaEquation_Xvycc = 0x53,

        CrContentsFile_CaptureGammaEquation_SLog3_SGamut3 = 0x54,

        CrContentsFile_CaptureGammaEquation_SLog3_SGamut3Cine = 0x55,

        CrContentsFile_CaptureGammaEquation_ItuRRecBt2020 = 0x56,

        CrContentsFile_CaptureGammaEquation_ItuRRecBt2100HybridLogGamma = 0x58,

        CrContentsFile_CaptureGammaEquation_NxcamCinematone1 = 0x61,

        CrContentsFile_CaptureGammaEquation_NxcamCinematone2 = 0x62,

        CrContentsFile_CaptureGammaEquation_StillsRgb = 0xF000,

        CrContentsFile_CaptureGammaEquation_InvalidValue = 0xFFFF,
    }

    /// <summary>
    /// Zero means the equations follow from the color primaries. StillsRgb (0xF000) and
    /// InvalidValue (0xFFFF) use the same markers as the gamma and primaries enums.
    /// </summary>
    public enum CrContentsFile_Rdd18metaCodingEquations : uint
    {
        CrContentsFile_CodingEquations_DeterminedByColorPrimariesProperties = 0x0,

        CrContentsFile_CodingEquations_ItuRRecBt601CodingEquations = 0x1,

        CrContentsFile_CodingEquations_ItuRRecBt709CodingEquations = 0x2,

        CrContentsFile_CodingEquations_ItuRRecBt2020NonConstantLuminunce = 0x5,

        CrContentsFile_CodingEquations_UnknownStandard = 0xF,

        CrContentsFile_CodingEquations_StillsRgb = 0xF000,


        CrContentsFile_CodingEquations_InvalidValue = 0xFFFF,
    }

    /// <summary>
    /// Zero means the primaries follow from other properties. The defined standards sit at 0x31 to
    /// 0x3F, with the same 0xF000 and 0xFFFF markers as the related enums.
    /// </summary>
    public enum CrContentsFile_Rdd18metaColorPrimaries : uint
    {
        CrContentsFile_ColorPrimaries_DeterminedByTheOtherProperties = 0x0,

        CrContentsFile_ColorPrimaries_ItuRBtRec709ColorPrimaries = 0x31,

        CrContentsFile_ColorPrimaries_ItuRBtRec2020ColorPrimaries = 0x32,

        CrContentsFile_ColorPrimaries_SonyGamutForSLog = 0x33,

        CrContentsFile_ColorPrimaries_SonyGamut3ForSLog3 = 0x34,

        CrContentsFile_ColorPrimaries_SonyGamut3forR709_DciP3 = 0x35,

        CrContentsFile_ColorPrimaries_UnknownStandard = 0x3F,

        CrContentsFile_ColorPrimaries_StillsRgb = 0xF000,

        CrContentsFile_ColorPrimaries_InvalidValue = 0xFFFF,
    }


    /// <summary>
    /// Unspecified is 0, and the scan types that follow are numbered 1 to 4.
    /// </summary>
    public enum CrContentsFile_ScanType : uint
    {
        CrContentsFile_ScanType_Unspecified = 0x0,

        CrContentsFile_ScanType_Interlace = 0x1,

        CrContentsFile_ScanType_Progressive = 0x2,

        CrContentsFile_ScanType_PseudoProgressive = 0x3,

        CrContentsFile_ScanType_RealProgressive = 0x4,
    }

    /// <summary>
    /// Besides Unspecified at 0, the two codec members are large fixed uint codes, so compare them
    /// by exact equality only.
    /// </summary>
    public enum CrContentsFile_VideoCodec : uint
    {
        CrContentsFile_VideoCodec_Unspecified = 0x0,

        CrContentsFile_VideoCodec_Avc = 0x48323634,

        CrContentsFile_VideoCodec_Hevc = 0x48323635,
    }

    /* Contents file */
    public class CrContentsFile
    {
        /// <summary>
        /// Numeric identifier for this file within its content item.
        /// </summary>
        public uint fileId;
        /// <summary>
        /// Kept apart from filePath; nothing in this class ties it to filePath.Length.
        /// </summary>
        public ushort filePathLength;
        public string filePath;
        public CrContentsFile_FileFormat fileFormat;
        /// <summary>
        /// Ulong, so sizes above 4 GiB fit without overflow.
        /// </summary>
        public ulong fileSize;
        /// <summary>
        /// Byte array for the identifier; this class fixes no length for it.
        /// </summary>
        public byte[] umid;
        /// <summary>
        /// A nonzero byte marks imageParam as present. The class does not link the flag to the
        /// field, so check the flag before reading imageParam, which stays null unless something
        /// assigns it.
        /// </summary>
        public byte isImageParamExsist;
        public CrContentsFile_ImageParam imageParam;
        /// <summary>
        /// Presence flag for videoParam, read the same way as the image flag.
        /// </summary>
        public byte isVideoParamExsist;
        public CrContentsFile_VideoParam videoParam;
        /// <summary>
        /// Presence flag for audioParam, read the same way as the image flag.
        /// </summary>
        public byte isAudioParamExsist;
        public CrContentsFile_AudioParam audioParam;
    }

    public class CrContentsFile_ImageParam
    {
        /// <summary>
        /// Image size as two separate uint pixel counts.
        /// </summary>
        public uint imagePixWidth;
        public uint imagePixHeight;
    }

    public class CrContentsFile_VideoParam
    {
        /// <summary>
        /// Start and end time codes stay raw uints; this class does not split them into fields.
        /// </summary>
        public uint startTimeCode;
        public uint endTimeCode;
        public CrContentsFile_VideoCodec videoCodec;
        public uint proxyStatus;
        public CrContentsFile_GopStructure gopStructure;
        public uint width;
        public uint height;
        public CrContentsFile_AspectRatio aspectRatio;
        public CrContentsFile_ColorFormat colorFormat;
        public uint imageBitDepth;
        /// <summary>
        /// As named, the frame rate scaled by 1000: 29.97 frames per second gives 29970 and 60
        /// gives 60000, so integer storage keeps the fractional rates.
        /// </summary>
        public uint framesPerThousandSeconds;
        public CrContentsFile_ScanType scanType;
        /// <summary>
        /// Bitrate as a whole uint, with no fractional part.
        /// </summary>
        public uint bitrateMbps;
        public uint imageFramesPerThousandSeconds;
        public CrContentsFile_ProfileIndication profileIndication;
        /// <summary>
        /// Raw uint level paired with the profileIndication above.
        /// </summary>
        public uint profileLevel;
        /// <summary>
        /// Together with the next two fields, these use the sparse RDD18 enums, where 0xFFFF marks
        /// an invalid value.
        /// </summary>
        public CrContentsFile_Rdd18metaCaptureGammaEquation rdd18metaCaptureGammaEquation;
        public CrContentsFile_Rdd18metaColorPrimaries rdd18metaColorPrimaries;
        public CrContentsFile_Rdd18metaCodingEquations rdd18metaCodingEquations;
    }

    public class CrContentsFile_AudioParam
    {
        /// <summary>
        /// Codec enum, with bit depth and sampling rate as plain uints.
        /// </summary>
        public CrContentsFile_AudioCodec audioCodec;
        public uint audioBitDepth;
        public uint samplingRate;
        /// <summary>
        /// Packed channel layout; see CrContentsFile_NumberOfChannels for how the hex digits split.
        /// </summary>
        public CrContentsFile_NumberOfChannels numberOfChannels;
    }
}
