/*
 * Declares named numeric codes for camera and recorder settings whose type names run
 * alphabetically from CrPictureEffect to CrSignalShootingTimingPreNotificationMode. The file holds
 * no methods or state; each enum's underlying type (byte, ushort, short or uint) fixes how wide
 * its raw value is. The enums do not follow one numbering scheme: some start at 0 and others at 1,
 * some pair Off/On as 0/1 and others as 1/2, and several group related codes by their high byte.
 * C# lets an enum variable hold any value of its underlying type, so code reading these values
 * must handle numbers that match no named member.
 */
namespace VALRIREX
{
    /// <summary>
    /// The second byte names the effect family and the low byte picks the variant within it. For
    /// example, PartColorBlue 0x502 is family 0x5 with variant 2, and ToyCameraWarm 0x003 is family
    /// 0x0 with variant 3. To test for a family, compare value &gt;&gt; 8; for the low byte, use
    /// value &amp; 0xFF.
    /// </summary>
    public enum CrPictureEffect : uint
    {
        CrPictureEffect_Off = 0x00000000,
        CrPictureEffect_ToyCameraNormal = 0x00000001,
        CrPictureEffect_ToyCameraCool = 0x00000002,
        CrPictureEffect_ToyCameraWarm = 0x00000003,
        CrPictureEffect_ToyCameraGreen = 0x00000004,
        CrPictureEffect_ToyCameraMagenta = 0x00000005,
        CrPictureEffect_Pop = 0x00000100,
        CrPictureEffect_PosterizationBW = 0x00000200,
        CrPictureEffect_PosterizationColor = 0x00000201,
        CrPictureEffect_Retro = 0x00000300,
        CrPictureEffect_SoftHighkey = 0x00000400,
        CrPictureEffect_PartColorRed = 0x00000500,
        CrPictureEffect_PartColorGreen = 0x00000501,
        CrPictureEffect_PartColorBlue = 0x00000502,
        CrPictureEffect_PartColorYellow = 0x00000503,
        CrPictureEffect_HighContrastMonochrome = 0x00000600,
        CrPictureEffect_SoftFocusLow = 0x00000700,
        CrPictureEffect_SoftFocusMid = 0x00000701,
        CrPictureEffect_SoftFocusHigh = 0x00000702,
        CrPictureEffect_HDRPaintingLow = 0x00000800,
        CrPictureEffect_HDRPaintingMid = 0x00000801,
        CrPictureEffect_HDRPaintingHigh = 0x00000802,
        /// <summary>
        /// This is the only member of family 0x9, and it sits at variant 1, so 0x900 matches no
        /// named member.
        /// </summary>
        CrPictureEffect_RichToneMonochrome = 0x00000901,
        CrPictureEffect_MiniatureAuto = 0x00000A00,
        CrPictureEffect_MiniatureTop = 0x00000A01,
        CrPictureEffect_MiniatureMidHorizontal = 0x00000A02,
        CrPictureEffect_MiniatureBottom = 0x00000A03,
        CrPictureEffect_MiniatureLeft = 0x00000A04,
        CrPictureEffect_MiniatureMidVertical = 0x00000A05,
        CrPictureEffect_MiniatureRight = 0x00000A06,
        CrPictureEffect_MiniatureWaterColor = 0x00000B00,
        CrPictureEffect_MiniatureIllustrationLow = 0x00000C00,
        CrPictureEffect_MiniatureIllustrationMid = 0x00000C01,
        CrPictureEffect_MiniatureIllustrationHigh = 0x00000C02
    }

    /// <summary>
    /// Off is 0, so a default-initialized variable of this type reads as Off. Numbered profiles
    /// take 0x01 to 0x0B, and the LUT profiles jump to 0x41, which leaves 0x0C to 0x40 unnamed.
    /// </summary>
    public enum CrPictureProfile : byte
    {
        CrPictureProfile_Off = 0x00,
        CrPictureProfile_Number1 = 0x01,
        CrPictureProfile_Number2 = 0x02,
        CrPictureProfile_Number3 = 0x03,
        CrPictureProfile_Number4 = 0x04,
        CrPictureProfile_Number5 = 0x05,
        CrPictureProfile_Number6 = 0x06,
        CrPictureProfile_Number7 = 0x07,
        CrPictureProfile_Number8 = 0x08,
        CrPictureProfile_Number9 = 0x09,
        CrPictureProfile_Number10 = 0x0A,
        CrPictureProfile_Number11 = 0x0B,
        /// <summary>
        /// Each LUT_NumberN equals 0x40 + N. For example, LUT_Number3 = 0x40 + 3 = 0x43.
        /// </summary>
        CrPictureProfile_LUT_Number1 = 0x41,
        CrPictureProfile_LUT_Number2 = 0x42,
        CrPictureProfile_LUT_Number3 = 0x43,
        CrPictureProfile_LUT_Number4 = 0x44
    }

    /// <summary>
    /// Members start at 1, so default(CrPictureProfileBlackGammaRange) is 0 and matches none of
    /// them. Enum.IsDefined returns false for that value.
    /// </summary>
    public enum CrPictureProfileBlackGammaRange : byte
    {
        CrPictureProfileBlackGammaRange_Wide = 0x01,
        CrPictureProfileBlackGammaRange_Middle = 0x02,
        CrPictureProfileBlackGammaRange_Narrow = 0x03
    }

    /// <summary>
    /// Codes run without gaps from 0x0001 (Movie) to 0x000D (709tone). 0 is left unnamed.
    /// </summary>
    public enum CrPictureProfileColorMode : ushort
    {
        CrPictureProfileColorMode_Movie = 0x0001,
        CrPictureProfileColorMode_Still = 0x0002,
        CrPictureProfileColorMode_S_Cinetone = 0x0003,
        CrPictureProfileColorMode_Cinema = 0x0004,
        CrPictureProfileColorMode_Pro = 0x0005,
        CrPictureProfileColorMode_ITU709_Matrix = 0x0006,
        CrPictureProfileColorMode_BlackWhite = 0x0007,
        CrPictureProfileColorMode_S_Gamut3_Cine = 0x0008,
        CrPictureProfileColorMode_S_Gamut3 = 0x0009,
        CrPictureProfileColorMode_BT_2020 = 0x000A,
        CrPictureProfileColorMode_709 = 0x000B,
        CrPictureProfileColorMode_S_Gamut = 0x000C,
        CrPictureProfileColorMode_709tone = 0x000D
    }

    public enum CrPictureProfileDetailAdjustMode : byte
    {
        CrPictureProfileDetailAdjustMode_Auto = 0x01,
        CrPictureProfileDetailAdjustMode_Manual = 0x02
    }

    /// <summary>
    /// The high byte groups the curves: 0x00 holds the mode-named curves, 0x01 the Cine set, 0x02
    /// ITU709, 0x03 the S_Log set and 0x04 the HLG set. For example, Cine3 0x0103 is group 1, entry
    /// 3.
    /// </summary>
    public enum CrPictureProfileGamma : ushort
    {
        CrPictureProfileGamma_Movie = 0x0001,
        CrPictureProfileGamma_Still = 0x0002,
        CrPictureProfileGamma_S_Cinetone = 0x0003,
        CrPictureProfileGamma_Cine1 = 0x0101,
        CrPictureProfileGamma_Cine2 = 0x0102,
        CrPictureProfileGamma_Cine3 = 0x0103,
        CrPictureProfileGamma_Cine4 = 0x0104,
        CrPictureProfileGamma_ITU709 = 0x0201,
        CrPictureProfileGamma_ITU709_800 = 0x0202,
        /// <summary>
        /// Group 0x03 has no entry at 0x0301; it starts at 0x0302.
        /// </summary>
        CrPictureProfileGamma_S_Log2 = 0x0302,
        CrPictureProfileGamma_S_Log3 = 0x0303,
        CrPictureProfileGamma_HLG = 0x0401,
        CrPictureProfileGamma_HLG1 = 0x0402,
        CrPictureProfileGamma_HLG2 = 0x0403,
        CrPictureProfileGamma_HLG3 = 0x0404
    }

    /// <summary>
    /// Sensitivity codes run 1 to 3 in rising order, so an ordered comparison between members
    /// follows Low &lt; Mid &lt; High.
    /// </summary>
    public enum CrPictureProfileKneeAutoSetSensitivity : byte
    {
        CrPictureProfileKneeAutoSetSensitivity_Low = 0x01,
        CrPictureProfileKneeAutoSetSensitivity_Mid = 0x02,
        CrPictureProfileKneeAutoSetSensitivity_High = 0x03
    }

    public enum CrPictureProfileKneeMode : byte
    {
        CrPictureProfileKneeMode_Auto = 0x01,
        CrPictureProfileKneeMode_Manual = 0x02
    }

    /// <summary>
    /// Only the invalid marker 0 is named. Any other ushort cast into this type carries a set-point
    /// value that has no member name.
    /// </summary>
    public enum CrPictureProfileKneeSetPoint : ushort
    {
        CrPictureProfileKneeSetPoint_Invalid = 0x0 // This is a special "invalid" value
    }

    /// <summary>
    /// Values are 0 and 1, so converting to bool as value != 0 maps Enable to true. This does not
    /// hold for the enums that use 1/2.
    /// </summary>
    public enum CrPictureProfileResetEnableStatus : byte
    {
        CrPictureProfileReset_Disable = 0x0,
        CrPictureProfileReset_Enable = 0x1
    }

    public enum CrPixelMappingEnableStatus : byte
    {
        CrPixelMapping_Disable = 0x0,
        CrPixelMapping_Enable = 0x1
    }

    /// <summary>
    /// Slot codes 1 and 2 match CrPlaybackMedia's, but the two are separate types, so moving a
    /// value between them needs an explicit cast.
    /// </summary>
    public enum CrPlaySetOfMultiMedia : byte
    {
        CrPlaySetOfMultiMedia_Slot1 = 0x1,
        CrPlaySetOfMultiMedia_Slot2 = 0x2
    }

    /// <summary>
    /// Others takes 0xFFFF, the largest ushort. It therefore sorts after every named gamma type,
    /// not beside them.
    /// </summary>
    public enum CrPlaybackContentsGammaType : ushort
    {
        CrPlaybackContentsGammaType_S_Gamut3_S_Log3 = 0x0001,
        CrPlaybackContentsGammaType_S_Gamut3_Cine_S_Log3 = 0x0002,
        CrPlaybackContentsGammaType_BT2020_HLG = 0x0003,
        CrPlaybackContentsGammaType_BT2020_S_Log3 = 0x0004,
        CrPlaybackContentsGammaType_Others = 0xFFFF
    }

    /// <summary>
    /// Named formats fill the contiguous range 0x1B to 0x20. Every lower byte value is unnamed in
    /// this enum.
    /// </summary>
    public enum CrPlaybackContentsRecordingFileFormat : byte
    {
        CrPlaybackContentsRecordingFileFormat_XAVC_HS_L_422 = 0x1B,
        CrPlaybackContentsRecordingFileFormat_XAVC_HS_L_420 = 0x1C,
        CrPlaybackContentsRecordingFileFormat_XAVC_S_L_422 = 0x1D,
        CrPlaybackContentsRecordingFileFormat_XAVC_S_L_420 = 0x1E,
        CrPlaybackContentsRecordingFileFormat_XAVC_S_I_422 = 0x1F,
        CrPlaybackContentsRecordingFileFormat_MPEG_HD_422 = 0x20
    }

    /// <summary>
    /// Progressive rates use 0x01 to 0x17, and each interlaced twin adds 0x40. For example, 60p
    /// 0x03 pairs with 60i 0x43, and 119_88p 0x17 pairs with 119_88i 0x57. Clearing bit 0x40 turns
    /// an interlaced code back into its progressive one.
    /// </summary>
    public enum CrPlaybackContentsRecordingFrameRate : byte
    {
        CrPlaybackContentsRecordingFrameRate_120p = 0x01,
        CrPlaybackContentsRecordingFrameRate_100p = 0x02,
        CrPlaybackContentsRecordingFrameRate_60p = 0x03,
        CrPlaybackContentsRecordingFrameRate_50p = 0x04,
        CrPlaybackContentsRecordingFrameRate_30p = 0x05,
        CrPlaybackContentsRecordingFrameRate_25p = 0x06,
        CrPlaybackContentsRecordingFrameRate_24p = 0x07,
        CrPlaybackContentsRecordingFrameRate_23_98p = 0x08,
        CrPlaybackContentsRecordingFrameRate_29_97p = 0x09,
        CrPlaybackContentsRecordingFrameRate_59_94p = 0x0A,
        CrPlaybackContentsRecordingFrameRate_19_98p = 0x0B,
        CrPlaybackContentsRecordingFrameRate_14_99p = 0x0C,
        CrPlaybackContentsRecordingFrameRate_12_50p = 0x0D,
        CrPlaybackContentsRecordingFrameRate_12_00p = 0x0E,
        CrPlaybackContentsRecordingFrameRate_11_99p = 0x0F,
        CrPlaybackContentsRecordingFrameRate_10_00p = 0x10,
        CrPlaybackContentsRecordingFrameRate_9_99p = 0x11,
        CrPlaybackContentsRecordingFrameRate_6_00p = 0x12,
        CrPlaybackContentsRecordingFrameRate_5_99p = 0x13,
        CrPlaybackContentsRecordingFrameRate_5_00p = 0x14,
        CrPlaybackContentsRecordingFrameRate_4_995p = 0x15,
        /// <summary>
        /// 24_00p (0x16) and 24p (0x07) are separate codes, so they do not compare equal.
        /// </summary>
        CrPlaybackContentsRecordingFrameRate_24_00p = 0x16,
        CrPlaybackContentsRecordingFrameRate_119_88p = 0x17,
        CrPlaybackContentsRecordingFrameRate_120i = 0x41,
        CrPlaybackContentsRecordingFrameRate_100i = 0x42,
        CrPlaybackContentsRecordingFrameRate_60i = 0x43,
        CrPlaybackContentsRecordingFrameRate_50i = 0x44,
        CrPlaybackContentsRecordingFrameRate_30i = 0x45,
        CrPlaybackContentsRecordingFrameRate_25i = 0x46,
        CrPlaybackContentsRecordingFrameRate_24i = 0x47,
        CrPlaybackContentsRecordingFrameRate_23_98i = 0x48,
        CrPlaybackContentsRecordingFrameRate_29_97i = 0x49,
        CrPlaybackContentsRecordingFrameRate_59_94i = 0x4A,
        CrPlaybackContentsRecordingFrameRate_19_98i = 0x4B,
        CrPlaybackContentsRecordingFrameRate_14_99i = 0x4C,
        CrPlaybackContentsRecordingFrameRate_12_50i = 0x4D,
        CrPlaybackContentsRecordingFrameRate_12_00i = 0x4E,
        CrPlaybackContentsRecordingFrameRate_11_99i = 0x4F,
        CrPlaybackContentsRecordingFrameRate_10_00i = 0x50,
        CrPlaybackContentsRecordingFrameRate_9_99i = 0x51,
        CrPlaybackContentsRecordingFrameRate_6_00i = 0x52,
        CrPlaybackContentsRecordingFrameRate_5_99i = 0x53,
        CrPlaybackContentsRecordingFrameRate_5_00i = 0x54,
        CrPlaybackContentsRecordingFrameRate_4_995i = 0x55,
        CrPlaybackContentsRecordingFrameRate_24_00i = 0x56,
        CrPlaybackContentsRecordingFrameRate_119_88i = 0x57
    }

    /// <summary>
    /// Playback slot codes equal CrPlaySetOfMultiMedia's numerically, but the types are distinct.
    /// </summary>
    public enum CrPlaybackMedia : byte
    {
        CrPlaybackMedia_Slot1 = 0x1,
        CrPlaybackMedia_Slot2 = 0x2
    }

    public enum CrPlaybackViewMode : byte
    {
        CrPlaybackViewMode_Playback = 0x1,
        CrPlaybackViewMode_Index = 0x2
    }

    public enum CrPostViewTransferResourceStatus : byte
    {
        CrPostViewTransferResourceStatus_Available = 0x01,
        CrPostViewTransferResourceStatus_Unavailable = 0x02
    }

    /// <summary>
    /// Codes 1 to 3 match CrRecordablePowerSources member for member, so a cast between the two
    /// types keeps the meaning by name.
    /// </summary>
    public enum CrPowerSource : byte
    {
        CrPowerSource_DC = 0x1,
        CrPowerSource_Battery = 0x2,
        CrPowerSource_PoE = 0x3
    }

    /// <summary>
    /// Off is 1 and On is 2, so casting a bool (0/1) does not produce these values, and default 0
    /// is unnamed.
    /// </summary>
    public enum CrPreAF : byte
    {
        CrPreAF_Off = 0x01,
        CrPreAF_On = 0x02
    }

    /// <summary>
    /// Only one member, 0x01, is named. 0 and any other byte are unnamed.
    /// </summary>
    public enum CrPresetPTZFSettingType : byte
    {
        CrPresetPTZFSettingType_current = 0x01
    }

    /// <summary>
    /// Unlike CrPreAF, this pair uses 0 for Off and 1 for On, so default is Off.
    /// </summary>
    public enum CrPresetPTZFThumbnail : byte
    {
        CrPresetPTZFThumbnail_Off = 0x00,
        CrPresetPTZFThumbnail_On = 0x01
    }

    /// <summary>
    /// The type is ushort even though both values fit in a byte, so the raw value is two bytes
    /// wide.
    /// </summary>
    public enum CrPriorityKeySettings : ushort
    {
        CrPriorityKey_CameraPosition = 0x01,
        CrPriorityKey_PCRemote = 0x02
    }

    /// <summary>
    /// Codes 1 to 3 with 0 unnamed. The order of the values carries no ranking beyond declaration
    /// order.
    /// </summary>
    public enum CrPrioritySetInAF : byte
    {
        CrPrioritySetInAF_AF = 0x01,
        CrPrioritySetInAF_Release = 0x02,
        CrPrioritySetInAF_BalancedEmphasis = 0x03
    }

    public enum CrPrioritySetInAWB : byte
    {
        CrPrioritySetInAWB_Standard = 0x01,
        CrPrioritySetInAWB_Ambience = 0x02,
        CrPrioritySetInAWB_White = 0x03
    }

    public enum CrProductShowcaseSet : byte
    {
        CrProductShowcaseSet_Off = 0x01,
        CrProductShowcaseSet_On = 0x02
    }

    public enum CrProgramShiftStatus : byte
    {
        CrProgramShiftStatus_Idle = 0x1,
        CrProgramShiftStatus_ProgramShift = 0x2
    }

    /// <summary>
    /// The signed underlying type lets Minus1 hold -1. An unchecked cast of Minus1 to ushort gives
    /// 0xFFFF, and to uint gives 0xFFFFFFFF.
    /// </summary>
    public enum CrPropValueSet : short
    {
        CrPropValueMinus1 = -1,
        CrPropValuePlus1 = 1
    }

    /// <summary>
    /// Here Up is 0 and Down is 1, unlike the CrPush*, CrRemoteKey* button enums, which use Up 1
    /// and Down 2. A shared button helper cannot assume one scheme.
    /// </summary>
    public enum CrPropertyCustomWBCaptureButton : ushort
    {
        CrPropertyCustomWBCapture_Up = 0x0,
        CrPropertyCustomWBCapture_Down = 0x1
    }

    /// <summary>
    /// Invalid is 0 and the default. Standby, Capturing and OperatingCamera follow as 1 to 3.
    /// </summary>
    public enum CrPropertyCustomWBExecutionState : ushort
    {
        CrPropertyCustomWBExecutionState_Invalid = 0x0,
        CrPropertyCustomWBExecutionState_Standby = 0x1,
        CrPropertyCustomWBExecutionState_Capturing = 0x2,
        CrPropertyCustomWBExecutionState_OperatingCamera = 0x3
    }

    public enum CrPropertyCustomWBOperation : ushort
    {
        CrPropertyCustomWBOperation_Disable = 0x0,
        CrPropertyCustomWBOperation_Enable = 0x1
    }

    /// <summary>
    /// Signed so that NotSupported can be -1. DisplayOnly 2 and SetOnly 3 fall outside a true/false
    /// pair, so value != 0 treats NotSupported, DisplayOnly and SetOnly as enabled; compare with
    /// specific members instead.
    /// </summary>
    public enum CrPropertyEnableFlag : short
    {
        CrEnableValue_NotSupported = -1,
        CrEnableValue_False = 0,
        CrEnableValue_True = 1,
        CrEnableValue_DisplayOnly = 2,
        CrEnableValue_SetOnly = 3
    }

    public enum CrPropertyLiveViewImageQuality : ushort
    {
        CrPropertyLiveViewImageQuality_Low = 0x0,
        CrPropertyLiveViewImageQuality_High = 0x1
    }

    /// <summary>
    /// Codes 0 to 4, with RAWAndJPEG as the default 0.
    /// </summary>
    public enum CrPropertyRAWJPCSaveImage : ushort
    {
        CrPropertyRAWJPCSaveImage_RAWAndJPEG = 0x0,
        CrPropertyRAWJPCSaveImage_JPEGOnly = 0x1,
        CrPropertyRAWJPCSaveImage_RAWOnly = 0x2,
        CrPropertyRAWJPCSaveImage_RAWAndHEIF = 0x3,
        CrPropertyRAWJPCSaveImage_HEIFOnly = 0x4
    }

    /// <summary>
    /// SmallSize and SmallSizeJPEG share 0x1, so they are aliases that compare equal. ToString on
    /// 0x1 may return either name, and Enum.Parse accepts both.
    /// </summary>
    public enum CrPropertyStillImageTransSize : ushort
    {
        CrPropertyStillImageTransSize_Original = 0x0,
        CrPropertyStillImageTransSize_SmallSize = 0x1,
        CrPropertyStillImageTransSize_SmallSizeJPEG = 0x1
    }

    /// <summary>
    /// Member names reuse the CrEnableValue_ prefix of CrPropertyEnableFlag. They compile because
    /// each name is scoped to its own type, so always qualify them with the type name.
    /// </summary>
    public enum CrPropertyVariableFlag : ushort
    {
        CrEnableValue_Invalid = 0x0,
        CrEnableValue_Invariable = 0x1,
        CrEnableValue_Variable = 0x2
    }

    public enum CrProtectImageInFTPTransfer : byte
    {
        CrProtectImageInFTPTransfer_Off = 0x01,
        CrProtectImageInFTPTransfer_On = 0x02
    }

    /// <summary>
    /// Invalid is 0 and the default. The three named settings follow as 1 to 3.
    /// </summary>
    public enum CrProxyRecordingSetting : ushort
    {
        CrProxyRecordingSetting_Invalid = 0x0000,
        CrProxyRecordingSetting_16M_420_10bit = 0x0001,
        CrProxyRecordingSetting_9M_420_10bit = 0x0002,
        CrProxyRecordingSetting_6M_420_8bit = 0x0003
    }

    public enum CrPushAFModeSetting : byte
    {
        CrPushAFModeSetting_ContinuousShotAF_C = 0x01,
        CrPushAFModeSetting_SingleShotAF_S = 0x02
    }

    /// <summary>
    /// Up is 1 and Down is 2, the same as the other CrPush* and CrRemoteKey* button enums below. 0
    /// is unnamed.
    /// </summary>
    public enum CrPushAGC : ushort
    {
        CrPushAGC_Up = 0x1,
        CrPushAGC_Down = 0x2
    }

    public enum CrPushAutoFocus : ushort
    {
        CrPushAutoFocus_Up = 0x1,
        CrPushAutoFocus_Down = 0x2
    }

    public enum CrPushAutoIris : ushort
    {
        CrPushAutoIris_Up = 0x1,
        CrPushAutoIris_Down = 0x2
    }

    public enum CrPushAutoNDFilter : ushort
    {
        CrPushAutoNDFilter_Up = 0x1,
        CrPushAutoNDFilter_Down = 0x2
    }

    /// <summary>
    /// Codes run 0 to 5 with Uncompression as the default.
    /// </summary>
    public enum CrRAWFileCompressionType : ushort
    {
        CrRAWFile_Uncompression = 0x0000,
        CrRAWFile_Compression = 0x0001,
        CrRAWFile_LossLess = 0x0002,
        CrRAWFile_LossLessS = 0x0003,
        CrRAWFile_LossLessM = 0x0004,
        CrRAWFile_LossLessL = 0x0005
    }

    /// <summary>
    /// Auto is declared first but holds 0xFFFF, so it sorts after the other targets (1 to 7) in any
    /// numeric ordering. Enum.GetValues, which orders by value, also lists it last.
    /// </summary>
    public enum CrRecognitionTarget : ushort
    {
        CrRecognitionTarget_Auto = 0xFFFF,
        CrRecognitionTarget_Person = 0x01,
        CrRecognitionTarget_AnimalBird = 0x02,
        CrRecognitionTarget_Animal = 0x03,
        CrRecognitionTarget_Bird = 0x04,
        CrRecognitionTarget_Insect = 0x05,
        CrRecognitionTarget_CarTrain = 0x06,
        CrRecognitionTarget_Plane = 0x07
    }

    /// <summary>
    /// A uint with 0/1 values. Casting it to bool-style logic as value != 0 gives ON.
    /// </summary>
    public enum CrReconnectingSet : uint
    {
        CrReconnecting_OFF = 0x00000000,
        CrReconnecting_ON = 0x00000001
    }

    public enum CrRecordablePowerSources : byte
    {
        CrRecordablePowerSources_DC = 0x01,
        CrRecordablePowerSources_Battery = 0x02,
        CrRecordablePowerSources_PoE = 0x03
    }

    public enum CrRecorderControlSetting : byte
    {
        CrRecorderControlSetting_RecDisable = 0x0,
        CrRecorderControlSetting_RecEnable = 0x1
    }

    /// <summary>
    /// The combined value is the bitwise OR of the two single destinations: 0x01 | 0x10 = 0x11.
    /// Testing (value &amp; 0x10) != 0 therefore detects Internal in both Internal and
    /// ExternalAndInternal.
    /// </summary>
    public enum CrRecorderSaveDestination : ushort
    {
        CrRecorderSaveDestination_External = 0x01,
        CrRecorderSaveDestination_Internal = 0x10,
        CrRecorderSaveDestination_ExternalAndInternal = 0x11
    }

    public enum CrRecorderStart : byte
    {
        CrRecorderStart_RecStartDisable = 0x0,
        CrRecorderStart_RecStartEnable = 0x1
    }

    /// <summary>
    /// States run 0 to 5 in the order declared, with Idle as the default 0.
    /// </summary>
    public enum CrRecorderStatus : byte
    {
        CrRecorderStatus_Idle = 0x00,
        CrRecorderStatus_Ready = 0x01,
        CrRecorderStatus_PreparingToRecord = 0x02,
        CrRecorderStatus_Standby = 0x03,
        CrRecorderStatus_Recording = 0x04,
        CrRecorderStatus_Stopping = 0x05
    }

    public enum CrRecordingFileNumber : byte
    {
        CrRecordingFileNumber_Reset = 0x1,
        CrRecordingFileNumber_Series = 0x2
    }

    public enum CrRecordingFolderFormat : byte
    {
        CrRecordingFolderFormat_Standard = 0x1,
        CrRecordingFolderFormat_Date = 0x2
    }

    /// <summary>
    /// These codes equal the progressive codes of CrPlaybackContentsRecordingFrameRate for the same
    /// rate. For example, 50p is 0x04 in both, and 119_88p is 0x17.
    /// </summary>
    public enum CrRecordingFrameRateProxySettingMovie : byte
    {
        CrRecordingFrameRateProxySettingMovie_50p = 0x04,
        CrRecordingFrameRateProxySettingMovie_25p = 0x06,
        CrRecordingFrameRateProxySettingMovie_24p = 0x07,
        CrRecordingFrameRateProxySettingMovie_23_98p = 0x08,
        CrRecordingFrameRateProxySettingMovie_29_97p = 0x09,
        CrRecordingFrameRateProxySettingMovie_59_94p = 0x0A,
        CrRecordingFrameRateProxySettingMovie_24_00p = 0x16,
        CrRecordingFrameRateProxySettingMovie_119_88p = 0x17
    }

    /// <summary>
    /// Uses the same progressive codes as the playback enum, naming 0x01 to 0x0A plus 0x16 and
    /// 0x17. 0x0B to 0x15 are unnamed here.
    /// </summary>
    public enum CrRecordingFrameRateSettingMovie : byte
    {
        CrRecordingFrameRateSettingMovie_120p = 0x01,
        CrRecordingFrameRateSettingMovie_100p = 0x02,
        CrRecordingFrameRateSettingMovie_60p = 0x03,
        CrRecordingFrameRateSettingMovie_50p = 0x04,
        CrRecordingFrameRateSettingMovie_30p = 0x05,
        CrRecordingFrameRateSettingMovie_25p = 0x06,
        CrRecordingFrameRateSettingMovie_24p = 0x07,
        CrRecordingFrameRateSettingMovie_23_98p = 0x08,
        CrRecordingFrameRateSettingMovie_29_97p = 0x09,
        CrRecordingFrameRateSettingMovie_59_94p = 0x0A,
        CrRecordingFrameRateSettingMovie_24_00p = 0x16,
        CrRecordingFrameRateSettingMovie_119_88p = 0x17
    }

    /// <summary>
    /// The single-slot codes use the low byte, while the two-slot modes set high byte 0x01. A value
    /// &gt;= 0x0100 is therefore SimultaneousRecording or SortRecording.
    /// </summary>
    public enum CrRecordingMedia : ushort
    {
        CrRecordingMedia_Slot1 = 0x0001,
        CrRecordingMedia_Slot2 = 0x0002,
        CrRecordingMedia_SimultaneousRecording = 0x0101,
        CrRecordingMedia_SortRecording = 0x0102
    }

    /// <summary>
    /// Holds the same codes as CrRecordingMedia except SortRecording 0x0102, which has no name
    /// here.
    /// </summary>
    public enum CrRecordingMediaMovie : ushort
    {
        CrRecordingMediaMovie_Slot1 = 0x0001,
        CrRecordingMediaMovie_Slot2 = 0x0002,
        CrRecordingMediaMovie_SimultaneousRecording = 0x0101
    }

    /// <summary>
    /// Codes are assigned in sequence from 0x0000 to 0x0045 and do not follow bitrate or
    /// resolution. For example, 16M_420_8bit is 0x0043 while 520M_422_10bit is 0x0044, so a numeric
    /// comparison says nothing about quality.
    /// </summary>
    public enum CrRecordingSettingMovie : ushort
    {
        CrRecordingSettingMovie_Invalid = 0x0000,
        CrRecordingSettingMovie_60p_50M = 0x0001,
        CrRecordingSettingMovie_30p_50M = 0x0002,
        CrRecordingSettingMovie_24p_50M = 0x0003,
        CrRecordingSettingMovie_50p_50M = 0x0004,
        CrRecordingSettingMovie_25p_50M = 0x0005,
        CrRecordingSettingMovie_60i_24M = 0x0006,
        CrRecordingSettingMovie_50i_24M_FX = 0x0007,
        CrRecordingSettingMovie_60i_17M_FH = 0x0008,
        CrRecordingSettingMovie_50i_17M_FH = 0x0009,
        CrRecordingSettingMovie_60p_28M_PS = 0x000A,
        CrRecordingSettingMovie_50p_28M_PS = 0x000B,
        CrRecordingSettingMovie_24p_24M_FX = 0x000C,
        CrRecordingSettingMovie_25p_24M_FX = 0x000D,
        CrRecordingSettingMovie_24p_17M_FH = 0x000E,
        CrRecordingSettingMovie_25p_17M_FH = 0x000F,
        CrRecordingSettingMovie_120p_50M_1280x720 = 0x0010,
        CrRecordingSettingMovie_100p_50M_1280x720 = 0x0011,
        CrRecordingSettingMovie_1920x1080_30p_16M = 0x0012,
        CrRecordingSettingMovie_1920x1080_25p_16M = 0x0013,
        CrRecordingSettingMovie_1280x720_30p_6M = 0x0014,
        CrRecordingSettingMovie_1280x720_25p_6M = 0x0015,
        CrRecordingSettingMovie_1920x1080_60p_28M = 0x0016,
        CrRecordingSettingMovie_1920x1080_50p_28M = 0x0017,
        CrRecordingSettingMovie_60p_25M_XAVC_S_HD = 0x0018,
        CrRecordingSettingMovie_50p_25M_XAVC_S_HD = 0x0019,
        CrRecordingSettingMovie_30p_16M_XAVC_S_HD = 0x001A,
        CrRecordingSettingMovie_25p_16M_XAVC_S_HD = 0x001B,
        CrRecordingSettingMovie_120p_100M_1920x1080_XAVC_S_HD = 0x001C,
        CrRecordingSettingMovie_100p_100M_1920x1080_XAVC_S_HD = 0x001D,
        CrRecordingSettingMovie_120p_60M_1920x1080_XAVC_S_HD = 0x001E,
        CrRecordingSettingMovie_100p_60M_1920x1080_XAVC_S_HD = 0x001F,
        CrRecordingSettingMovie_30p_100M_XAVC_S_4K = 0x0020,
        CrRecordingSettingMovie_25p_100M_XAVC_S_4K = 0x0021,
        CrRecordingSettingMovie_24p_100M_XAVC_S_4K = 0x0022,
        CrRecordingSettingMovie_30p_60M_XAVC_S_4K = 0x0023,
        CrRecordingSettingMovie_25p_60M_XAVC_S_4K = 0x0024,
        CrRecordingSettingMovie_24p_60M_XAVC_S_4K = 0x0025,
        /// <summary>
        /// From here to the end, names carry bitrate, chroma sampling and bit depth but no frame
        /// rate.
        /// </summary>
        CrRecordingSettingMovie_600M_422_10bit = 0x0026,
        CrRecordingSettingMovie_500M_422_10bit = 0x0027,
        CrRecordingSettingMovie_400M_420_10bit = 0x0028,
        CrRecordingSettingMovie_300M_422_10bit = 0x0029,
        CrRecordingSettingMovie_280M_422_10bit = 0x002A,
        CrRecordingSettingMovie_250M_422_10bit = 0x002B,
        CrRecordingSettingMovie_240M_422_10bit = 0x002C,
        CrRecordingSettingMovie_222M_422_10bit = 0x002D,
        CrRecordingSettingMovie_200M_422_10bit = 0x002E,
        CrRecordingSettingMovie_200M_420_10bit = 0x002F,
        CrRecordingSettingMovie_200M_420_8bit = 0x0030,
        CrRecordingSettingMovie_185M_422_10bit = 0x0031,
        CrRecordingSettingMovie_150M_420_10bit = 0x0032,
        CrRecordingSettingMovie_150M_420_8bit = 0x0033,
        CrRecordingSettingMovie_140M_422_10bit = 0x0034,
        CrRecordingSettingMovie_111M_422_10bit = 0x0035,
        CrRecordingSettingMovie_100M_422_10bit = 0x0036,
        CrRecordingSettingMovie_100M_420_10bit = 0x0037,
        CrRecordingSettingMovie_100M_420_8bit = 0x0038,
        CrRecordingSettingMovie_93M_422_10bit = 0x0039,
        CrRecordingSettingMovie_89M_422_10bit = 0x003A,
        CrRecordingSettingMovie_75M_420_10bit = 0x003B,
        CrRecordingSettingMovie_60M_420_8bit = 0x003C,
        CrRecordingSettingMovie_50M_422_10bit = 0x003D,
        CrRecordingSettingMovie_50M_420_10bit = 0x003E,
        CrRecordingSettingMovie_50M_420_8bit = 0x003F,
        CrRecordingSettingMovie_45M_420_10bit = 0x0040,
        CrRecordingSettingMovie_30M_420_10bit = 0x0041,
        CrRecordingSettingMovie_25M_420_8bit = 0x0042,
        CrRecordingSettingMovie_16M_420_8bit = 0x0043,
        CrRecordingSettingMovie_520M_422_10bit = 0x0044,
        CrRecordingSettingMovie_260M_422_10bit = 0x0045
    }

    public enum CrRedEyeReduction : ushort
    {
        CrRedEye_Off = 0x0,
        CrRedEye_On = 0x1
    }

    /// <summary>
    /// Disable is 1 and Enable is 2, the same as CrReleaseWithoutLens.
    /// </summary>
    public enum CrReleaseWithoutCard : byte
    {
        CrReleaseWithoutCard_Disable = 0x01,
        CrReleaseWithoutCard_Enable = 0x02
    }

    public enum CrReleaseWithoutLens : byte
    {
        CrReleaseWithoutLens_Disable = 0x01,
        CrReleaseWithoutLens_Enable = 0x02
    }

    /// <summary>
    /// Invalid is 0 and the default. Variable and Fixed follow as 1 and 2.
    /// </summary>
    public enum CrRemoconZoomSpeedType : byte
    {
        CrRemoconZoomSpeedType_Invalid = 0x0,
        CrRemoconZoomSpeedType_Variable = 0x1,
        CrRemoconZoomSpeedType_Fixed = 0x2
    }

    public enum CrRemoteKeySLOTSelectButton : ushort
    {
        CrRemoteKeySLOTSelectButton_Up = 0x1,
        CrRemoteKeySLOTSelectButton_Down = 0x2
    }

    public enum CrRemoteKeyThumbnailButton : ushort
    {
        CrRemoteKeyThumbnailButton_Up = 0x1,
        CrRemoteKeyThumbnailButton_Down = 0x2
    }

    public enum CrRemoteSaveImageSize : byte
    {
        CrRemoteSaveImageSize_LargeSize = 0x1,
        CrRemoteSaveImageSize_SmallSize = 0x2
    }

    public enum CrRemoteTouchOperationEnableStatus : byte
    {
        CrRemoteTouchOperation_Disable = 0x0,
        CrRemoteTouchOperation_Enable = 0x1
    }

    /// <summary>
    /// Auto, RightEye and LeftEye take 1 to 3, with 0 unnamed.
    /// </summary>
    public enum CrRightLeftEyeSelect : byte
    {
        CrRightLeftEyeSelect_Auto = 0x01,
        CrRightLeftEyeSelect_RightEye = 0x02,
        CrRightLeftEyeSelect_LeftEye = 0x03
    }

    /// <summary>
    /// Only the invalid marker 0 is named. Nonzero values pass through with no member name.
    /// </summary>
    public enum CrSQFrameRate : ushort
    {
        CrSQFrameRate_Invalid = 0x0
    }

    public enum CrSQModeSetting : byte
    {
        CrSQModeSetting_Off = 0x01,
        CrSQModeSetting_On = 0x02
    }

    public enum CrSSHsupportValue : uint
    {
        CrSSHsupport_OFF = 0x00000000,
        CrSSHsupport_ON = 0x00000001
    }

    /// <summary>
    /// Each CrScene_N equals N. For example, CrScene_10 = 0x0A and CrScene_16 = 0x10. CrScene_None
    /// 0 is the default, so a scene number can be cast directly.
    /// </summary>
    public enum CrSceneFileIndex : uint
    {
        CrScene_None = 0x00000000,
        CrScene_1 = 0x00000001,
        CrScene_2 = 0x00000002,
        CrScene_3 = 0x00000003,
        CrScene_4 = 0x00000004,
        CrScene_5 = 0x00000005,
        CrScene_6 = 0x00000006,
        CrScene_7 = 0x00000007,
        CrScene_8 = 0x00000008,
        CrScene_9 = 0x00000009,
        CrScene_10 = 0x0000000A,
        CrScene_11 = 0x0000000B,
        CrScene_12 = 0x0000000C,
        CrScene_13 = 0x0000000D,
        CrScene_14 = 0x0000000E,
        CrScene_15 = 0x0000000F,
        CrScene_16 = 0x00000010
    }

    public enum CrSceneFileOperationEnableStatus : byte
    {
        CrSceneFileOperationEnableStatus_Disable = 0x0,
        CrSceneFileOperationEnableStatus_Enable = 0x1
    }

    /// <summary>
    /// Unknown 0 is the default. Invalid, SetDeviceProperty and SendCommand follow as 1 to 3.
    /// </summary>
    public enum CrSdkApi : uint
    {
        CrSdkApi_Unknown = 0x0,
        CrSdkApi_Invalid = 0x1,
        CrSdkApi_SetDeviceProperty = 0x2,
        CrSdkApi_SendCommand = 0x3
    }

    /// <summary>
    /// Remote is 0, so a default-initialized value selects Remote.
    /// </summary>
    public enum CrSdkControlMode : uint
    {
        CrSdkControlMode_Remote = 0x00000000,
        CrSdkControlMode_ContentsTransfer = 0x00000001,
        CrSdkControlMode_RemoteTransfer = 0x00000002
    }

    /// <summary>
    /// Nothing is 0xffffffff, the largest uint. An unchecked cast of -1 to this type gives the same
    /// value.
    /// </summary>
    public enum CrSelectFTPServerID : uint
    {
        CrSelectFTPServerID_Nothing = 0xffffffff
    }

    /// <summary>
    /// Auto2 takes 0x04 after the two _M entries, so the two Auto members are not adjacent in
    /// value.
    /// </summary>
    public enum CrSelectFinder : byte
    {
        CrSelectFinder_Auto = 0x01,
        CrSelectFinder_ViewFinder_M = 0x02,
        CrSelectFinder_Monitor_M = 0x03,
        CrSelectFinder_Auto2 = 0x04
    }

    /// <summary>
    /// Only Off 0x00 is named. Any nonzero byte has no member name.
    /// </summary>
    public enum CrSelectIPTCMetadata : byte
    {
        CrSelectIPTCMetadata_Off = 0x00
    }

    /// <summary>
    /// Only the invalid marker 0 is named, and other values arrive unnamed.
    /// CrSelectUserBaseLookToSetInPPLUT below follows the same pattern.
    /// </summary>
    public enum CrSelectUserBaseLookToEdit : ushort
    {
        CrSelectUserBaseLookToEdit_Invalid = 0x0
    }

    public enum CrSelectUserBaseLookToSetInPPLUT : ushort
    {
        CrSelectUserBaseLookToSetInPPLUT_Invalid = 0x0
    }

    public enum CrSensorCleaningEnableStatus : byte
    {
        CrSensorCleaning_Disable = 0x0,
        CrSensorCleaning_Enable = 0x1
    }

    /// <summary>
    /// Here Enable is 1 and Disable is 2, the reverse of CrReleaseWithoutCard and
    /// CrReleaseWithoutLens. Match by member name, not by raw number, when moving between them.
    /// </summary>
    public enum CrShootingEnableSettingLicense : byte
    {
        CrShootingEnableSettingLicense_Enable = 0x01,
        CrShootingEnableSettingLicense_Disable = 0x02
    }

    public enum CrShootingSelfTimerStatus : byte
    {
        CrShootingSelfTimerStatus_Idle = 0x1,
        CrShootingSelfTimerStatus_CountingDown = 0x2
    }

    /// <summary>
    /// Only Disable 0 is named. Any nonzero uint is an angle value with no member name.
    /// </summary>
    public enum CrShutterAngle : uint
    {
        CrShutterAngle_Disable = 0x00000000
    }

    public enum CrShutterECSSetting : byte
    {
        CrShutterECSSetting_OFF = 0x01,
        CrShutterECSSetting_ON = 0x02
    }

    /// <summary>
    /// CrShutterModeSetting also declares CrShutterMode_-prefixed names. The two types do not
    /// clash, but unqualified names would be ambiguous in a using static context.
    /// </summary>
    public enum CrShutterMode : byte
    {
        CrShutterMode_Speed = 0x01,
        CrShutterMode_Angle = 0x02
    }

    public enum CrShutterModeSetting : byte
    {
        CrShutterMode_Automatic = 0x01,
        CrShutterMode_Manual = 0x02
    }

    /// <summary>
    /// Codes 1 to 5 with 0 unnamed. This enum is separate from CrShutterMode, whose Speed 1 and
    /// Angle 2 differ from Speed 2 and Angle 3 here.
    /// </summary>
    public enum CrShutterModeStatus : byte
    {
        CrShutterModeStatus_Off = 0x01,
        CrShutterModeStatus_Speed = 0x02,
        CrShutterModeStatus_Angle = 0x03,
        CrShutterModeStatus_ECS = 0x04,
        CrShutterModeStatus_Auto = 0x05
    }

    public enum CrShutterReleaseTimeLagControl : byte
    {
        CrShutterReleaseTimeLagControl_Off = 0x1,
        CrShutterReleaseTimeLagControl_On_Stability = 0x2,
        CrShutterReleaseTimeLagControl_On_Fastest = 0x3
    }

    public enum CrShutterSelectMode : byte
    {
        CrShutterSelectMode_Step = 0x1,
        CrShutterSelectMode_Continue = 0x2
    }

    public enum CrShutterSetting : byte
    {
        CrShutterSetting_OFF = 0x01,
        CrShutterSetting_ON = 0x02
    }

    public enum CrShutterSlow : byte
    {
        CrShutterSlow_Off = 0x01,
        CrShutterSlow_On = 0x02
    }

    /// <summary>
    /// Only Disable 0 is named. Nonzero bytes carry unnamed values.
    /// </summary>
    public enum CrShutterSlowFrames : byte
    {
        CrShutterSlowFrames_Disable = 0x0
    }

    /// <summary>
    /// Bulb is 0 and therefore the default, and Nothing is the largest uint. Every value in between
    /// is unnamed.
    /// </summary>
    public enum CrShutterSpeedSet : uint
    {
        CrShutterSpeed_Bulb = 0x00000000,
        CrShutterSpeed_Nothing = 0xffffffff
    }

    /// <summary>
    /// Auto, MechanicalShutter and ElectronicShutter take 1 to 3, with 0 unnamed.
    /// </summary>
    public enum CrShutterType : byte
    {
        CrShutterType_Auto = 0x1,
        CrShutterType_MechanicalShutter = 0x2,
        CrShutterType_ElectronicShutter = 0x3
    }

    /// <summary>
    /// Off is 1 and On is 2, so default 0 matches neither.
    /// </summary>
    public enum CrSignalShootingTimingPreNotificationMode : byte
    {
        CrSignalShootingTimingPreNotification_Off = 0x01,
        CrSignalShootingTimingPreNotification_On = 0x02
    }

}
