namespace VALRIREX {
    //*****************************************************************************
    /// @brief FTPJobStatus
    //*****************************************************************************
    public enum CrFTPJobStatus : int
    {
        /// <summary>
        /// Invalid (0) is also what default(CrFTPJobStatus) and a zero-filled field hold.
        /// </summary>
        CrFTPJobStatus_Invalid = 0,                 //!< Invalid value 
        /// <summary>
        /// The progress states are single distinct bits, but the type has no Flags attribute, so
        /// ToString prints digits for any value that is not exactly one member.
        /// </summary>
        CrFTPJobStatus_Waiting = 0x0100,            //!< Waiting for starting transfer
        CrFTPJobStatus_Transferring = 0x0200,       //!< Being transferred
        CrFTPJobStatus_Completed = 0x0400,          //!< Transfer has been completed
        CrFTPJobStatus_Aborted = 0x0800,            //!< An error occurred and transfer has been suspended
        /// <summary>
        /// Every error member has 0x00010000 set and carries its reason in the low 16 bits, e.g.
        /// DestCertExpired = 0x00010000 + 0x000A. None of the progress members (0x0100..0x0800) has
        /// that bit, so (value &amp; 0x00010000) != 0 separates the named errors from the named
        /// progress states.
        /// </summary>
        CrFTPJobStatus_OtherErr = 0x00010000,       //!< Error other than the following has been occurred.
        CrFTPJobStatus_DestAuthFailed = 0x00010001,       //!< Authentication for the destination FTP Server has been failed
        CrFTPJobStatus_ServerCapacityOver = 0x00010002,       //!< The FTP Server has been going over the preset maximum capacity
        CrFTPJobStatus_FileAccessErr = 0x00010003,       //!< File access error
        CrFTPJobStatus_DestCertErr = 0x00010004,       //!< Validation for a certificate of the destination FTP server has been failed
        CrFTPJobStatus_MediaAccessErr = 0x00010005,       //!< Media access error
        CrFTPJobStatus_DestConnErr = 0x00010006,       //!< Destination FTP server could not be connected
        CrFTPJobStatus_DestServerErr = 0x00010007,       //!< The destination FTP server has encountered an error.
        CrFTPJobStatus_UploadErr = 0x00010008,       //!< Upload error
        CrFTPJobStatus_DestCertNotValid = 0x00010009,       //!< The FTP Server’s certification is invalid
        CrFTPJobStatus_DestCertExpired = 0x0001000A,       //!< The Server’s Certification is expired
        CrFTPJobStatus_PASVNotSupport = 0x0001000B,       //!< Passive mode is not supported
        CrFTPJobStatus_ChunkTransErr = 0x0001000C,       //!< Chunk transfer error
    };
    //*****************************************************************************
    /// @brief FTPJobTrimType
    //*****************************************************************************
    public enum CrFTPJobTrimType : uint
    {
        /// <summary>
        /// Unlike CrFTPJobStatus, which is int, this type is uint, so a value converted between the
        /// two types changes signedness.
        /// </summary>
        CrFTPJobTrimType_NoTrim = 0,          //!< Not Trim video as movie files for FTP transfer
        CrFTPJobTrimType_Trim = 1,          //!< A file have been trimmed for FTP transfer
    };
    //*****************************************************************************
    /// @brief PowerSave
    //*****************************************************************************
    public enum CrFTPPowerSave : byte
    {
        /// <summary>
        /// Off is 0x01 and On is 0x02, not 0 and 1, so (byte)(flag ? 1 : 0) or Convert.ToByte(flag)
        /// yields Off for true. Zero is not a member, so default(CrFTPPowerSave) is neither state.
        /// Most Off/On enums in this file share this 0x01/0x02 pattern.
        /// </summary>
        CrFTPPowerSave_Off = 0x01,  //!< Power Save : Off
        CrFTPPowerSave_On = 0x02,  //!< Power Save : On
    };
    //*****************************************************************************
    /// @brief ServerDirectoryHierarchyType
    //*****************************************************************************
    public enum CrFTPServerDirectoryHierarchyType : byte
    {
        CrFTPServerDirectoryHierarchyType_Invalid = 0x00,  //!< Invalid data
        CrFTPServerDirectoryHierarchyType_Standard = 0x01,  //!< Standard
        CrFTPServerDirectoryHierarchyType_SameAsInCamera = 0x02,  //!< Use the same folder structure as the one of the camera
    };
    //*****************************************************************************
    /// @brief ServerPassiveMode
    //*****************************************************************************
    public enum CrFTPServerPassiveMode : byte
    {
        CrFTPServerPassiveMode_Invalid = 0x00,  //!< Invalid data
        CrFTPServerPassiveMode_Off = 0x01,  //!< Passive mode : Off
        CrFTPServerPassiveMode_On = 0x02,  //!< Passive mode : On
    };
    //*****************************************************************************
    /// @brief CrFTPServerPasswordExists
    //*****************************************************************************
    public enum CrFTPServerPasswordExists : byte
    {
        CrFTPServerPassword_NotUse = 0x00,  //!< Without Password
        CrFTPServerPassword_Use = 0x01,  //!< Set Password
    };
    //*****************************************************************************
    /// @brief ServerRootCertificateErrorSetting
    //*****************************************************************************
    public enum CrFTPServerRootCertificateErrorSetting : byte
    {
        CrFTPServerRootCertificateErrorSetting_Invalid = 0x00,  //!< Invalid data
        CrFTPServerRootCertificateErrorSetting_Connect = 0x01,  //!< Connect without Server's Root CA Certificate
        CrFTPServerRootCertificateErrorSetting_NotConnect = 0x02,  //!< Not Connect without Server's Root CA Certificate
    };
    //*****************************************************************************
    /// @brief ServerSameNameFileOverwriteType
    //*****************************************************************************
    public enum CrFTPServerSameNameFileOverwriteType : byte
    {
        CrFTPServerSameNameFileOverwriteType_Invalid = 0x00,  //!< Invalid data
        CrFTPServerSameNameFileOverwriteType_Overwrite = 0x01,  //!< Overwrite file
        CrFTPServerSameNameFileOverwriteType_NotOverwrite = 0x02,  //!< Not Overwrite
    };
    //*****************************************************************************
    /// @brief ServerServiceType
    //*****************************************************************************
    public enum CrFTPServerServiceType : byte
    {
        CrFTPServerServiceType_Invalid = 0x00,  //!< Invalid data
        CrFTPServerServiceType_FTP = 0x01,  //!< FTP
    };
    //*****************************************************************************
    /// @brief ServerSettingOperationEnableStatus
    //*****************************************************************************
    public enum CrFTPServerSettingOperationEnableStatus : byte
    {
        /// <summary>
        /// Disable/Enable use 0x00/0x01, so 0 and 1 line up with false and true, and the default is
        /// Disable.
        /// </summary>
        CrFTPServerSettingOperation_Disable = 0x00,  //!< Disable
        CrFTPServerSettingOperation_Enable = 0x01,  //!< Enable
    };
    //*****************************************************************************
    /// @brief ServerUsingSecureProtocol
    //*****************************************************************************
    public enum CrFTPServerUsingSecureProtocol : byte
    {
        CrFTPServerUsingSecureProtocol_Invalid = 0x00,  //!< Invalid data
        CrFTPServerUsingSecureProtocol_Off = 0x01,  //!< Off
        CrFTPServerUsingSecureProtocol_On = 0x02,  //!< On
        /// <summary>
        /// This member has the same value as CrFTPServerUsingSecureProtocol_On. A switch cannot
        /// list both as case labels, and Enum.ToString or Enum.GetName for 0x02 may return either
        /// name, so FTPS cannot be told apart from On by value.
        /// </summary>
        CrFTPServerUsingSecureProtocol_On_FTPS = 0x02,  //!< FTPS
        /// <summary>
        /// The secure variants are 0x02 and 0x03. Off (0x01) is also nonzero, so test for a secure
        /// protocol with &gt;= 0x02 rather than with a nonzero check.
        /// </summary>
        CrFTPServerUsingSecureProtocol_On_SFTP = 0x03,  //!< SFTP
    };
    //*****************************************************************************
    /// @brief TransferSettingsOperationEnableStatus
    //*****************************************************************************
    public enum CrFTPTransferSettingReadOperationEnableStatus : byte
    {
        CrFTPTransferSettingReadOperation_Disable = 0x00,  //!< Disable
        CrFTPTransferSettingReadOperation_Enable = 0x01,  //!< Enable
    };
    //*****************************************************************************
    /// @brief TransferSettingSaveOperationEnableStatus
    //*****************************************************************************
    public enum CrFTPTransferSettingSaveOperationEnableStatus : byte
    {
        CrFTPTransferSettingSaveOperation_Disable = 0x00,  //!< Disable
        CrFTPTransferSettingSaveOperation_Enable = 0x01,  //!< Enable
    };
    //*****************************************************************************
    /// @brief TransferSettingSaveReadState
    //*****************************************************************************
    public enum CrFTPTransferSettingSaveReadState : byte
    {
        CrFTPTransferSettingSaveReadState_Idle = 0x00,  //!< Idle
        CrFTPTransferSettingSaveReadState_Reading = 0x01,  //!< During loading Transfer settings
    };
    //*****************************************************************************
    /// @brief TransferStillImageQualitySize
    //*****************************************************************************
    public enum CrFTPTransferStillImageQualitySize : byte
    {
        CrFTPTransferStillImageQualitySize_Small = 0x01,  //!< Smaller in file size than Large
        CrFTPTransferStillImageQualitySize_Large = 0x02,  //!< Larger in file size than Small
    };
    //*****************************************************************************
    /// @brief TransferTargetMovie
    //*****************************************************************************
    public enum CrFTPTransferTargetMovie : byte
    {
        /// <summary>
        /// OriginalAndProxy (0x03) equals ProxyOnly|OriginalOnly, so here the combined member is
        /// the bitwise union of the two single ones.
        /// </summary>
        CrFTPTransferTargetMovie_ProxyOnly = 0x01,  //!< Transfer proxy file only
        CrFTPTransferTargetMovie_OriginalOnly = 0x02,  //!< Transfer original file only
        CrFTPTransferTargetMovie_OriginalAndProxy = 0x03,  //!< Transfer original and proxy file
    };

    //*****************************************************************************
    /// @brief TransferTargetStill
    //*****************************************************************************
    public enum CrFTPTransferTargetStill : byte
    {
        /// <summary>
        /// RawAndJpegHeif (0x03) equals JpegHeifOnly|RawOnly, in the same way as the movie transfer
        /// targets.
        /// </summary>
        CrFTPTransferTargetStill_JpegHeifOnly = 0x01,  //!< Transfer Jpeg or Heif file only
        CrFTPTransferTargetStill_RawOnly = 0x02,  //!< Transfer Raw file only
        CrFTPTransferTargetStill_RawAndJpegHeif = 0x03,  //!< Transfer Raw file and Jpeg or Heif file
    };
    //*****************************************************************************
    /// @brief CrFaceEyeDetectionAF
    //*****************************************************************************
    public enum CrFaceEyeDetectionAF : byte
    {
        CrFaceEyeDetectionAF_Off = 0x01,  //!< Eye AF Off
        CrFaceEyeDetectionAF_FaceEyeOnlyAF = 0x02,  //!< Face, Eye Only
        CrFaceEyeDetectionAF_FaceEyePriorityAF = 0x03,  //!< Face, Eye Priority
    };
    //*****************************************************************************
    /// @brief CrFaceEyeDetectionAFStatus
    //*****************************************************************************
    public enum CrFaceEyeDetectionAFStatus : byte
    {
        CrFaceEyeDetectionAFStatus_FaceEyeOnlyAFStop = 0x01,  //!< Face, Eye Only AF is not working
        CrFaceEyeDetectionAFStatus_FaceEyeOnlyAF = 0x02,  //!< Face, Eye Only AF is working
        CrFaceEyeDetectionAFStatus_FaceEyePriorityAF = 0x03,  //!< Face, Eye Priority AF is working
    };
    //*****************************************************************************
    /// @brief CrFaceEyeFrameDisplay
    //*****************************************************************************
    public enum CrFaceEyeFrameDisplay : byte
    {
        CrFaceEyeFrameDisplay_Off = 0x01,  //!< Face, Eye Frame Display : Off
        CrFaceEyeFrameDisplay_On = 0x02,  //!< Face, Eye Frame Display : On
    };
    //*****************************************************************************
    /// @brief CrFaceFrameType
    //*****************************************************************************
    public enum CrFaceFrameType : ushort
    {
        CrFaceFrameType_Unknown = 0x0000,  //!< Unknown type
        CrFaceFrameType_DetectedFace = 0x0001,  //!< DetectedFace
        CrFaceFrameType_AF_TargetFace = 0x0002,  //!< AF_TargetFace
        CrFaceFrameType_PersonalRecognitionFace = 0x0003,  //!< PersonalRecognitionFace
        CrFaceFrameType_SmileDetectionFace = 0x0004,  //!< SmileDetectionFace
        CrFaceFrameType_SelectedFace = 0x0005,  //!< SelectedFace
        CrFaceFrameType_AF_TargetSelectionFace = 0x0006,  //!< AF_TargetSelectionFace
        CrFaceFrameType_SmileDetectionSelectFace = 0x0007,  //!< SmileDetectionSelectFace
    };
    //*****************************************************************************
    /// @brief CrFacePriorityInMultiMetering
    //*****************************************************************************
    public enum CrFacePriorityInMultiMetering : byte
    {
        CrFacePriorityInMultiMetering_Off = 0x01,  //!< Prioritize Face : Off
        CrFacePriorityInMultiMetering_On = 0x02,  //!< Prioritize Face : On
    };
    //*****************************************************************************
    /// @brief FileFormatMovie
    //*****************************************************************************
    public enum CrFileFormatMovie : byte
    {
        /// <summary>
        /// AVCHD is 0x00 and there is no Invalid member, so default(CrFileFormatMovie) and any
        /// zero-filled field read as AVCHD.
        /// </summary>
        CrFileFormatMovie_AVCHD = 0x00,  //!< AVCHD
        CrFileFormatMovie_MP4 = 0x01,  //!< MP4
        CrFileFormatMovie_XAVC_S_4K = 0x02,  //!< XAVC S 4K
        CrFileFormatMovie_XAVC_S_HD = 0x03,  //!< XAVC S  HD
        CrFileFormatMovie_XAVC_HS_8K = 0x04,  //!< XAVC HS 8K
        CrFileFormatMovie_XAVC_HS_4K = 0x05,  //!< XAVC HS 4K
        CrFileFormatMovie_XAVC_S_L_4K = 0x06,  //!< XAVC S-L 4K
        CrFileFormatMovie_XAVC_S_L_HD = 0x07,  //!< XAVC S-L HD
        CrFileFormatMovie_XAVC_S_I_4K = 0x08,  //!< XAVC S-I 4K
        CrFileFormatMovie_XAVC_S_I_HD = 0x09,  //!<  XAVC S-I HD
        CrFileFormatMovie_XAVC_I = 0x0A,  //!<  XAVC- I
        CrFileFormatMovie_XAVC_L = 0x0B,  //!<  XAVC-L
        CrFileFormatMovie_XAVC_HS_HD = 0x0C,  //!<  XAVC HS HD(Supported by a lens whose log 14 bit A / D converter is equipped)
        CrFileFormatMovie_XAVC_S_I_DCI_4K = 0x0D,  //!<  XAVC S-I 4K DCI
        CrFileFormatMovie_XAVC_H_I_HQ = 0x0E,  //!<  XAVC H-I 422 10bit
        CrFileFormatMovie_XAVC_H_I_SQ = 0x0F,  //!<  XAVC H-I 420 10bit
        CrFileFormatMovie_XAVC_H_L = 0x10,  //!<  XAVC H-L 422 10bit
        CrFileFormatMovie_X_OCN_XT = 0x11,  //!<  X-OCN XT RAW
        CrFileFormatMovie_X_OCN_ST = 0x12,  //!<  X-OCN ST RAW
        CrFileFormatMovie_X_OCN_LT = 0x13,  //!<  X-OCN LT RAW
        CrFileFormatMovie_XAVC_Proxy = 0x14,  //!<  XAVC Proxy
        CrFileFormatMovie_XAVC_HS_L_422 = 0x15,  //!<  XAVC HS-L 422 10bit
        CrFileFormatMovie_XAVC_HS_L_420 = 0x16,  //!<  XAVC HS-L 420 10bit
        CrFileFormatMovie_XAVC_S_L_422 = 0x17,  //!<  XAVC S-L 422 10bit
        CrFileFormatMovie_XAVC_S_L_420 = 0x18,  //!<  XAVC S-L 420 10bit
        CrFileFormatMovie_XAVC_S_I_422 = 0x19,  //!<  XAVC S-I 422 10bit
        CrFileFormatMovie_MPEG_HD_422 = 0x1A,  //!<  MPEG HD422
    };
    //*****************************************************************************
    /// @brief FileSettingsCameraId
    //*****************************************************************************
    public enum CrFileSettingsCameraId : byte
    {
        /// <summary>
        /// The letter is 'A' + (value - 1), e.g. 0x0C gives 'A' + 11 = 'L'. There is no zero
        /// member, so default(CrFileSettingsCameraId) names no camera.
        /// </summary>
        CrFileSettingsCameraId_A = 0x01,  //!< Camera ID : A
        CrFileSettingsCameraId_B = 0x02,  //!< Camera ID : B
        CrFileSettingsCameraId_C = 0x03,  //!< Camera ID : C
        CrFileSettingsCameraId_D = 0x04,  //!< Camera ID : D
        CrFileSettingsCameraId_E = 0x05,  //!< Camera ID : E
        CrFileSettingsCameraId_F = 0x06,  //!< Camera ID : F
        CrFileSettingsCameraId_G = 0x07,  //!< Camera ID : G
        CrFileSettingsCameraId_H = 0x08,  //!< Camera ID : H
        CrFileSettingsCameraId_I = 0x09,  //!< Camera ID : I
        CrFileSettingsCameraId_J = 0x0A,  //!< Camera ID : J
        CrFileSettingsCameraId_K = 0x0B,  //!< Camera ID : K
        CrFileSettingsCameraId_L = 0x0C,  //!< Camera ID : L
        CrFileSettingsCameraId_M = 0x0D,  //!< Camera ID : M(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_N = 0x0E,  //!< Camera ID : N(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_O = 0x0F,  //!< Camera ID : O(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_P = 0x10,  //!< Camera ID : P(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_Q = 0x11,  //!< Camera ID : Q(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_R = 0x12,  //!< Camera ID : R(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_S = 0x13,  //!< Camera ID : S(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_T = 0x14,  //!< Camera ID : T(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_U = 0x15,  //!< Camera ID : U(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_V = 0x16,  //!< Camera ID : V(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_W = 0x17,  //!< Camera ID : W(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_X = 0x18,  //!< Camera ID : X(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_Y = 0x19,  //!< Camera ID : Y(Unsupported in ver. 1.00)
        CrFileSettingsCameraId_Z = 0x1A,  //!< Camera ID : Z(Unsupported in ver. 1.00)
    };
    //*****************************************************************************
    /// @brief FileSettingsCameraPosition
    //*****************************************************************************
    public enum CrFileSettingsCameraPosition : byte
    {
        /// <summary>
        /// Center is 0x01, ahead of Left and Right, so numeric order is not left-to-right.
        /// </summary>
        CrFileSettingsCameraPosition_Center = 0x01,  //!< Camera Position : C
        CrFileSettingsCameraPosition_Left = 0x02,  //!< Camera Position : L
        CrFileSettingsCameraPosition_Right = 0x03,  //!< Camera Position : R
    };
    //*****************************************************************************
    /// @brief FileType
    //*****************************************************************************
    public enum CrFileType : ushort
    {
        /// <summary>
        /// None (0) is also the default value, so an unset field reads as unsupported.
        /// </summary>
        CrFileType_None = 0x0000,  //!< Unsupported
        CrFileType_Jpeg = 0x0001,  //!< Jpeg
        CrFileType_Raw = 0x0002,  //!< Raw
        /// <summary>
        /// RawJpeg (3) equals Jpeg|Raw, but the type is not a bit set. Heif (5) also equals
        /// RawHeif|Jpeg numerically, so test members by equality, never with bitwise AND.
        /// </summary>
        CrFileType_RawJpeg = 0x0003,  //!< Raw & Jpeg
        CrFileType_RawHeif = 0x0004,  //!< Raw & Heif
        CrFileType_Heif = 0x0005,  //!< Heif
    };

    //*****************************************************************************
    /// @brief FlashMode
    //*****************************************************************************
    public enum CrFlashMode : ushort
    {
        CrFlash_Auto = 0x0001,  //!< Auto
        CrFlash_Off = 0x0002,  //!< Off
        CrFlash_Fill = 0x0003,  //!< Fill
        CrFlash_ExternalSync = 0x0004,  //!< External Sync
        CrFlash_SlowSync = 0x0005,  //!< Slow Sync
        CrFlash_RearSync = 0x0006,  //!< Rear Sync
    };
    //*****************************************************************************
    /// @brief FlickerLessShooting
    //*****************************************************************************
    public enum CrFlickerLessShooting : byte
    {
        CrFlickerLessShooting_Off = 0x01,  //!< Off
        CrFlickerLessShooting_On = 0x02,  //!< On
    };
    //*****************************************************************************
    /// @brief FlickerLessShootingStatus
    //*****************************************************************************
    public enum CrFlickerLessShootingStatus : byte
    {
        CrFlickerLessShootingStatus_NotDetected = 0x00,  //!< Not Detected
        CrFlickerLessShootingStatus_Detected = 0x01,  //!< Detected
    };
    //*****************************************************************************
    /// @brief FlickerScanEnableStatus
    //*****************************************************************************
    public enum CrFlickerScanEnableStatus : byte
    {
        CrFlickerScan_Disable = 0x00,  //!< Flicker scanning disable
        CrFlickerScan_Enable = 0x01,  //!< Flicker scanning enable
    };
    //*****************************************************************************
    /// @brief FlickerScanStatus
    //*****************************************************************************
    public enum CrFlickerScanStatus : byte
    {
        /// <summary>
        /// Invalid (0) is kept apart from Idle (1), so a zero-filled value does not read as
        /// scanning off.
        /// </summary>
        CrFlickerScanStatus_Invalid = 0x00,  //!< Invalid
        CrFlickerScanStatus_Idle = 0x01,  //!< Flicker scanning off
        CrFlickerScanStatus_FlickerScanning = 0x02,  //!< Flicker scanning 
    };

    //*****************************************************************************
    /// @brief FnumberSet
    //*****************************************************************************
    public enum CrFnumberSet : ushort
    {
        /// <summary>
        /// The three sentinels sit at the top of the ushort range (0xFFFD..0xFFFF). Any smaller
        /// value is an F-number with no named member, so Enum.IsDefined is false for every real
        /// aperture and cannot validate one.
        /// </summary>
        CrFnumber_IrisClose = 0xFFFD,  //!< Iris Close
        CrFnumber_Unknown = 0xFFFE,  //!< Unknown F-number
        CrFnumber_Nothing = 0xFFFF,  //!< No lens/ Electronic zoom lens
    };
    //*****************************************************************************
    /// @brief FocalDistance
    //*****************************************************************************
    public enum CrFocalDistance : uint
    {
        /// <summary>
        /// uint.MaxValue marks infinity. In unchecked arithmetic, adding to it wraps to small
        /// values, so test for it before any calculation. Other values have no named member.
        /// </summary>
        CrFocalDistance_Infinity = 0xFFFFFFFF,  //!< Infinity
    };
    //*****************************************************************************
    /// @brief FocalDistanceUnitSetting
    //*****************************************************************************
    public enum CrFocalDistanceUnitSetting : byte
    {
        CrFocalDistanceUnitSetting_Meter = 0x01,  //!< Meter unit
        CrFocalDistanceUnitSetting_Feet = 0x02,  //!< Feet unit
    };
    //*****************************************************************************
    /// @brief FocusArea
    //*****************************************************************************
    public enum CrFocusArea : ushort
    {
        CrFocusArea_Unknown = 0x0000,  //!< Unknown area
        CrFocusArea_Wide = 0x0001,  //!< Wide
        CrFocusArea_Zone = 0x0002,  //!< Zone
        CrFocusArea_Center = 0x0003,  //!< Center
        CrFocusArea_Flexible_Spot_S = 0x0004,  //!< Small Spot
        CrFocusArea_Flexible_Spot_M = 0x0005,  //!< Medium Spot
        CrFocusArea_Flexible_Spot_L = 0x0006,  //!< Large Spot
        CrFocusArea_Expand_Flexible_Spot = 0x0007,  //!< Expanded Flex.Spot
        CrFocusArea_Flexible_Spot = 0x0008,  //!< Flex. Spot
        /// <summary>
        /// For Wide through Flex. Spot (0x01..0x08), the tracking variant is the plain value plus
        /// 0x10, e.g. Zone 0x02 becomes Tracking Zone 0x12.
        /// </summary>
        CrFocusArea_Tracking_Wide = 0x0011,  //!< Tracking : Wide
        CrFocusArea_Tracking_Zone = 0x0012,  //!< Tracking : Zone
        CrFocusArea_Tracking_Center = 0x0013,  //!< Tracking : Center
        CrFocusArea_Tracking_Flexible_Spot_S = 0x0014,  //!< Tracking : Small Spot
        CrFocusArea_Tracking_Flexible_Spot_M = 0x0015,  //!< Tracking : Medium Spot
        CrFocusArea_Tracking_Flexible_Spot_L = 0x0016,  //!< Tracking : Large Spot
        CrFocusArea_Tracking_Expand_Flexible_Spot = 0x0017,  //!< Tracking : Expanded Flex.Spot
        CrFocusArea_Tracking_Flexible_Spot = 0x0018,  //!< Tracking : Flex. Spot
        CrFocusArea_Flexible_Spot_XS = 0x0019,  //!< Extra Small Spot
        CrFocusArea_Flexible_Spot_XL = 0x001A,  //!< Extra Large Spot
        CrFocusArea_Flexible_Spot_FreeSize1 = 0x001B,  //!< Free Size Spot 1
        CrFocusArea_Flexible_Spot_FreeSize2 = 0x001C,  //!< Free Size Spot 2
        CrFocusArea_Flexible_Spot_FreeSize3 = 0x001D,  //!< Free Size Spot 3
        /// <summary>
        /// For XS, XL and the free-size spots the offset is 0x0A instead, e.g. XS 0x19 becomes
        /// 0x23. A tracking variant therefore cannot be derived by adding 0x10 across the board.
        /// </summary>
        CrFocusArea_Tracking_Flexible_Spot_XS = 0x0023,  //!< Tracking : Extra Small Spot
        CrFocusArea_Tracking_Flexible_Spot_XL = 0x0024,  //!< Tracking : Extra Large Spot
        CrFocusArea_Tracking_Flexible_Spot_FreeSize1 = 0x0025,  //!< Tracking : Free Size Spot 1
        CrFocusArea_Tracking_Flexible_Spot_FreeSize2 = 0x0026,  //!< Tracking : Free Size Spot 2
        CrFocusArea_Tracking_Flexible_Spot_FreeSize3 = 0x0027,  //!< Tracking : Free Size Spot 3     
    };
    //*****************************************************************************
    /// @brief FocusBracketExposureLock1stImg
    //*****************************************************************************
    public enum CrFocusBracketExposureLock1stImg : byte
    {
        CrFocusBracketExposureLock1stImg_Off = 0x01,  //!< Off
        CrFocusBracketExposureLock1stImg_On = 0x02,  //!< On
    };
    //*****************************************************************************
    /// @brief FocusBracketIntervalUntilNextShot
    //*****************************************************************************
    public enum CrFocusBracketIntervalUntilNextShot : ushort
    {
        CrFocusBracketIntervalUntilNextShot_Invalid = 0x0000,  //!< Invalid
        /// <summary>
        /// 0xFFFF (ushort.MaxValue) means the shortest interval, so numeric order does not follow
        /// interval length. Handle this sentinel and Invalid (0) before comparing or sorting the
        /// unnamed values in between.
        /// </summary>
        CrFocusBracketIntervalUntilNextShot_ShortestInterval = 0xFFFF,  //!< Shortest interval
    };
    //*****************************************************************************
    /// @brief FocusBracketOrder
    //*****************************************************************************
    public enum CrFocusBracketOrder : byte
    {
        CrFocusBracketOrder_0ToMinusToPlus = 0x01,  //!< 0 → - → +
        CrFocusBracketOrder_0ToPlus = 0x02,  //!< 0 → +
    };
    //*****************************************************************************
    /// @brief FocusBracketRecordingFolder
    //*****************************************************************************
    public enum CrFocusBracketRecordingFolder : byte
    {
        CrFocusBracketRecordingFolder_CurrentFolder = 0x01,  //!< Current folder
        CrFocusBracketRecordingFolder_NewFolder = 0x02,  //!< New folder
    };
    //*****************************************************************************
    /// @brief FocusBracketShootingStatus
    //*****************************************************************************
    public enum CrFocusBracketShootingStatus : byte
    {
        CrFocusBracket_NotShooting = 0x00,  //!< Focus Bracket Not Shooting
        CrFocusBracket_Shooting = 0x01,  //!< Focus Bracket Shooting
    };
    //*****************************************************************************
    /// @brief FocusDrivingStatus
    //*****************************************************************************
    public enum CrFocusDrivingStatus : byte
    {
        CrFocusDrivingStatus_NotDriving = 0x01,  //!< Focus is not driving
        CrFocusDrivingStatus_Driving = 0x02,  //!< Focus is driving
    };
    //*****************************************************************************
    /// @brief FocusFrameSelectState
    //*****************************************************************************
    public enum CrFocusFrameSelectState : byte
    {
        /// <summary>
        /// Only the unknown value is named, so ToString yields digits for every other byte.
        /// </summary>
        CrFocusFrameSelectState_Unknown = 0x00,  //!< Unknown Frame Arrangement value
    };
    //*****************************************************************************
    /// @brief FocusFrameState
    //*****************************************************************************
    public enum CrFocusFrameState : ushort
    {
        CrFocusFrameState_Unknown = 0x0000,  //!< Unknown state
        CrFocusFrameState_NotFocused = 0x0001,  //!< Not focused
        CrFocusFrameState_Focused = 0x0002,  //!< Focused
        CrFocusFrameState_FocusFrameSelection = 0x0003,  //!< During focus frame selection
        CrFocusFrameState_Moving = 0x0004,  //!< During move Focus Frame
        /// <summary>
        /// 0x0005 has no member, so numeric order is not a sequence of states.
        /// </summary>
        CrFocusFrameState_RegistrationAF = 0x0006,  //!< Function for locking focus on a subject to improve AF tracking Running
        CrFocusFrameState_Island = 0x0007,  //!< Face/Eye Priority in Multi Frame is running while AF is working
    };
    //*****************************************************************************
    /// @brief FocusFrameType
    //*****************************************************************************
    public enum CrFocusFrameType : ushort
    {
        CrFocusFrameType_Unknown = 0x0000,  //!< Unknown type
        CrFocusFrameType_PhaseDetection_AFSensor = 0x0001,  //!< Phase-Detection AF sensor
        CrFocusFrameType_PhaseDetection_ImageSensor = 0x0002,  //!< Phase-Detection Image sensor
        CrFocusFrameType_Wide = 0x0003,  //!< Wide
        CrFocusFrameType_Zone = 0x0004,  //!< Zone
        CrFocusFrameType_CentralEmphasis = 0x0005,  //!< Central Emphasis
        CrFocusFrameType_ContrastFlexibleMain = 0x0006,  //!< Contrast-Detection AF Flexible Area Main
        CrFocusFrameType_ContrastFlexibleAssist = 0x0007,  //!< Contrast-Detection AF Flexible Area Assist
        CrFocusFrameType_Contrast = 0x0008,  //!< Contrast-Detection AF
        /// <summary>
        /// FrameSomewhere stands apart at 0x000F, leaving 0x0009..0x000E unnamed.
        /// </summary>
        CrFocusFrameType_FrameSomewhere = 0x000F,  //!< Frame somewhere
    };
    //*****************************************************************************
    /// @brief FocusIndicator
    //*****************************************************************************
    public enum CrFocusIndicator : uint
    {
        CrFocusIndicator_Unlocked = 0x00000001,  //!< Normal Indication
        /// <summary>
        /// Members group by low byte: 0x02 for the AF-S pair, 0x03 for the AF-C members and 0x08
        /// for the pause pair. 0x02 and 0x03 are the same numbers as CrFocus_AF_S and CrFocus_AF_C.
        /// The higher bits give the state, e.g. 0x0203 = not focused (0x02) with low byte 0x03
        /// (AF-C).
        /// </summary>
        CrFocusIndicator_Focused_AF_S = 0x00000102,  //!< Focused AF-S
        CrFocusIndicator_NotFocused_AF_S = 0x00000202,  //!< Not Focused AF-S
        CrFocusIndicator_Focused_AF_C = 0x00000103,  //!< Focused AF-C
        CrFocusIndicator_NotFocused_AF_C = 0x00000203,  //!< Not Focused AF-C
        CrFocusIndicator_TrackingSubject_AF_C = 0x00000303,  //!< Tracking Subject AF-C
        CrFocusIndicator_Unpause = 0x00001008,  //!< AF Unpause in AF-S
        CrFocusIndicator_Pause = 0x00002008,  //!< AF Pause in AF-S
    };
    //*****************************************************************************
    /// @brief FocusMagnificationTime
    //*****************************************************************************
    public enum CrFocusMagnificationTime : byte
    {
        /// <summary>
        /// byte.MaxValue means no limit, so the largest number stands for the unbounded case. Other
        /// byte values have no named member.
        /// </summary>
        CrFocusMagnificationTime_NoLimit = 0xFF,  //!< No Limit
    };
    //*****************************************************************************
    /// @brief FocusMap
    //*****************************************************************************
    public enum CrFocusMap : byte
    {
        CrFocusMap_Off = 0x01,  //!< Focus Map Display : Off
        CrFocusMap_On = 0x02,  //!< Focus Map Display : On
    };
    //*****************************************************************************
    /// @brief FocusMode
    //*****************************************************************************
    public enum CrFocusMode : ushort
    {
        CrFocus_MF = 0x0001,  //!< MF
        CrFocus_AF_S = 0x0002,  //!< AF-S
        CrFocus_AF_C = 0x0003,  //!< AF-C
        CrFocus_AF_A = 0x0004,  //!< AF-A
        CrFocus_AF_D = 0x0005,  //!< AF-D
        CrFocus_DMF = 0x0006,  //!< DMF
        CrFocus_PF = 0x0007,  //!< PF
    };
    //*****************************************************************************
    /// @brief FocusModeSetting
    //*****************************************************************************
    public enum CrFocusModeSetting : byte
    {
        CrFocusModeSetting_Automatic = 0x01,  //!< Automatic setting
        CrFocusModeSetting_Manual = 0x02,  //!< Manual setting
    };
    //*****************************************************************************
    /// @brief FocusModeStatus
    //*****************************************************************************
    public enum CrFocusModeStatus : byte
    {
        CrFocusModeStatus_FocusHold = 0x01,  //!< Focus holding
        CrFocusModeStatus_MF_Operation = 0x02,  //!< During oparetion MF driving
        CrFocusModeStatus_AF_Operation = 0x03,  //!< During oparetion AF driving
    };
    //*****************************************************************************
    /// @brief FocusOperation
    //*****************************************************************************
    public enum CrFocusOperation : sbyte
    {
        CrFocusOperation_Wide = -1, //!< Wide
        CrFocusOperation_Stop = 0,  //!< Stop
        /// <summary>
        /// The underlying type is signed: the sign gives the direction and 0 stops. Casting Wide to
        /// byte yields 0xFF, so keep the value as sbyte or int when passing it on.
        /// </summary>
        CrFocusOperation_Tele = 1   //!< Tele
    };
    //*****************************************************************************
    /// @brief FocusOperationEnableStatus
    //*****************************************************************************
    public enum CrFocusOperationWithInt16EnableStatus : byte
    {
        CrFocusOperationWithInt16EnableStatus_Disable = 0x00,  //!< Focus operation disable
        CrFocusOperationWithInt16EnableStatus_Enable = 0x01,  //!< Focus operation enable
    };
    //*****************************************************************************
    /// @brief FocusTouchSpotStatus
    //*****************************************************************************
    public enum CrFocusTouchSpotStatus : byte
    {
        CrFocusTouchSpotStatus_Stopped = 0x01,  //!< Touch AF position is stopped
        CrFocusTouchSpotStatus_Running = 0x02,  //!< Touch AF position is running
    };
    //*****************************************************************************
    /// @brief FocusTracking
    //*****************************************************************************
    public enum CrFocusTrackingStatus : byte
    {
        CrFocusTrackingStatus_OFF = 0x01,  //!< OFF
        CrFocusTrackingStatus_Focusing = 0x02,  //!< Focusing
        CrFocusTrackingStatus_Tracking = 0x03,  //!< Tracking
    };
    //*****************************************************************************
    /// @brief ForcedFileNumberReset
    //*****************************************************************************
    public enum CrForcedFileNumberReset : byte
    {
        CrForcedFileNumberReset_Disable = 0x00,  //!< Disable
        CrForcedFileNumberReset_Enable = 0x01,  //!< Enable
    };
    //*****************************************************************************
    /// @brief FrameInfoType
    //*****************************************************************************
    public enum CrFrameInfoType : ushort
    {
        CrFrameInfoType_Unknown = 0x0000,  //!< Unknown data
        CrFrameInfoType_FocusFrameInfo = 0x0001,  //!< FocusFrame Info
        CrFrameInfoType_Magnifier_Position = 0x0002,  //!< Magnifier Position
        /// <summary>
        /// The values are not contiguous (0x0003 has no member), so enumerate frame kinds with
        /// Enum.GetValues rather than by counting through a range.
        /// </summary>
        CrFrameInfoType_FaceFrameInfo = 0x0004,  //!< FaceFrame Info
        CrFrameInfoType_TrackingFrameInfo = 0x0005,  //!< TrackingFrame Info
        CrFrameInfoType_FramingFrameInfo = 0x0006,  //!< FramingFrame Info
        CrFrameInfoType_Level = 0x0007,  //!< Level
    };
    //*****************************************************************************
    /// @brief FramingFrameType
    //*****************************************************************************
    public enum CrFramingFrameType : ushort
    {
        CrFramingFrameType_Unknown = 0x0000,  //!< Unknown frame
        CrFramingFrameType_Auto = 0x0001,  //!< Auto frame
    };
    //*****************************************************************************
    /// @brief FullTimeDMF
    //*****************************************************************************
    public enum CrFullTimeDMF : byte
    {
        CrFullTimeDMF_Off = 0x01,  //!< Full-Time DMF : Off
        CrFullTimeDMF_On = 0x02,  //!< Full-Time DMF : On
    };
    //*****************************************************************************
    /// @brief FunctionOfRemoteTouchOperation
    //*****************************************************************************
    public enum CrFunctionOfRemoteTouchOperation : byte
    {
        CrFunctionOfRemoteTouchOperation_Tracking_AF = 0x01,  //!< Tracking AF
        CrFunctionOfRemoteTouchOperation_Spot_AF = 0x02,  //!< Spot AF
        CrFunctionOfRemoteTouchOperation_AFAreaSelect = 0x03,  //!< AF Area Select
    };
    //*****************************************************************************
    /// @brief FunctionOfTouchOperation
    //*****************************************************************************
    public enum CrFunctionOfTouchOperation : byte
    {
        CrFunctionOfTouchOperation_Off = 0x01,  //!< Off
        CrFunctionOfTouchOperation_Shutter = 0x02,  //!< Shutter
        CrFunctionOfTouchOperation_Focus = 0x03,  //!< Focus
        CrFunctionOfTouchOperation_Tracking = 0x04,  //!< Tracking
        CrFunctionOfTouchOperation_AE = 0x05,  //!< Auto Exposure
        CrFunctionOfTouchOperation_ShutterAndAEOn = 0x06,  //!< Shutter and AEOn
        CrFunctionOfTouchOperation_ShutterAndAEOff = 0x07,  //!< Shutter and AEOff
        CrFunctionOfTouchOperation_FocusAndAEOn = 0x08,  //!< Focus and AEOn
        CrFunctionOfTouchOperation_FocusAndAEOff = 0x09,  //!< Focus and AEOff
        CrFunctionOfTouchOperation_TrackingAndAEOn = 0x0A,  //!< Tracking and AEOn
        CrFunctionOfTouchOperation_TrackingAndAEOff = 0x0B,  //!< Tracking and AEOff
    };

    //*****************************************************************************
    /// @brief GainBaseIsoSensitivity
    //*****************************************************************************
    public enum CrGainBaseIsoSensitivity : byte
    {
        CrGainBaseIsoSensitivity_High = 0x01,  //!< High
        CrGainBaseIsoSensitivity_Low = 0x02,  //!< Low
    };
    //*****************************************************************************
    /// @brief GainBaseSensitivity
    //*****************************************************************************
    public enum CrGainBaseSensitivity : byte
    {
        CrGainBaseSensitivity_High = 0x01,  //!< High
        CrGainBaseSensitivity_Low = 0x02,  //!< Low
    };
    //*****************************************************************************
    /// @brief GainControlSetting
    //*****************************************************************************
    public enum CrGainControlSetting : byte
    {
        CrGainControl_Automatic = 0x01,  //!< Auto
        CrGainControl_Manual = 0x02,  //!< Manual
    };
    //*****************************************************************************
    /// @brief GainUnitSetting
    //*****************************************************************************
    public enum CrGainUnitSetting : byte
    {
        CrGainUnitSetting_dB = 0x01,  //!< dB unit
        CrGainUnitSetting_ISO = 0x02,  //!< ISO unit
    };
    //*****************************************************************************
    /// @brief GammaDisplayAssist
    //*****************************************************************************
    public enum CrGammaDisplayAssist : byte
    {
        CrGammaDisplayAssist_Off = 0x01,  //!< Gamma Display Assist : Off
        CrGammaDisplayAssist_On = 0x02,  //!< Gamma Display Assist : On
    };
    //*****************************************************************************
    /// @brief GammaDisplayAssistType
    //*****************************************************************************
    public enum CrGammaDisplayAssistType : ushort
    {
        CrGammaDisplayAssistType_Auto = 0x0001,  //!< Auto
        /// <summary>
        /// The high byte groups the curve family: 0x03 for the S-Log pair and 0x04 for HLG. SLog2
        /// and SLog3 carry 2 and 3 in the low byte.
        /// </summary>
        CrGammaDisplayAssistType_SLog2_709_800 = 0x0302,  //!< SLog2_709% 800%
        CrGammaDisplayAssistType_SLog3_709_800 = 0x0303,  //!< SLog3_709% 800%
        CrGammaDisplayAssistType_HLG_BT2020 = 0x0401,  //!< HLG-BT2020
        CrGammaDisplayAssistType_HLG_709 = 0x0402,  //!< HLG_709%
    };
    //*****************************************************************************
    /// @brief GetContentsCompressedDataType
    //*****************************************************************************
    public enum CrGetContentsCompressedDataType : uint
    {
        CrGetContentsCompressedDataType_Invalid = 0x00000000,  //!< Invalid type
        CrGetContentsCompressedDataType_Thumbnail = 0x00000001,  //!< Thumbnail Data
        CrGetContentsCompressedDataType_Screennail = 0x00000002,  //!< Screennail Data
    };
    //*****************************************************************************
    /// @brief GetContentsDataControlType
    //*****************************************************************************
    public enum CrGetContentsDataControlType : byte
    {
        /// <summary>
        /// Resume is 0x00, so a default or zero-filled value requests Resume rather than meaning no
        /// request.
        /// </summary>
        CrGetContentsDataControlType_Resume = 0x00,  //!< Resume: Restart the suspended processing.
        CrGetContentsDataControlType_Pause = 0x01,  //!< Pause: Suspend data acquisition processing.
        CrGetContentsDataControlType_Cancel = 0x02,  //!< Cancel: Cancel the processing.
    };
    //*****************************************************************************
    /// @brief GetContentsInfoListType
    //*****************************************************************************
    public enum CrGetContentsInfoListType : byte
    {
        /// <summary>
        /// All is 0x00, so the default value requests every content item.
        /// </summary>
        CrGetContentsInfoListType_All = 0x00,  //!< Acquire all contents
        CrGetContentsInfoListType_Range_Month = 0x01,  //!< Acquire the contents in this specified date of year and month range
        CrGetContentsInfoListType_Range_Day = 0x02,  //!< Acquire the contents in this specified date of year,month and day range
        CrGetContentsInfoListType_Range_Hour = 0x03,  //!< Acquire the contents in this specified date of time of hour range
        CrGetContentsInfoListType_Count = 0x04,  //!< Acquire the specified number of contents from the present one
    };
    //*****************************************************************************
    /// @brief GetOSDImageIntervalTimeType
    //*****************************************************************************
    public enum CrGetOSDImageIntervalTimeType : uint
    {
        /// <summary>
        /// High is 0 and Low is 2, so numeric order runs opposite to the rate, and the default
        /// value selects High.
        /// </summary>
        CrGetOSDImageIntervalTimeType_High = 0x00000000,  //!< Sensing rate "High"
        CrGetOSDImageIntervalTimeType_Middle = 0x00000001,  //!< Sensing rate "Middle"
        CrGetOSDImageIntervalTimeType_Low = 0x00000002,  //!< Sensing rate "Low"
    };
    //*****************************************************************************
    /// @brief GridLineDisplay
    //*****************************************************************************
    public enum CrGridLineDisplay : byte
    {
        CrGridLineDisplay_Off = 0x01,  //!< Grid Line Display : Off
        CrGridLineDisplay_On = 0x02,  //!< Grid Line Display : On
    };
    //*****************************************************************************
    /// @brief GridLineType
    //*****************************************************************************
    public enum CrGridLineType : byte
    {
        CrGridLineType_RuleOf3rdsGrid = 0x01,  //!< Rule of Thirds Grid
        CrGridLineType_SquareGrid = 0x02,  //!< Square Grid
        CrGridLineType_DiagAndSquareGrid = 0x03,  //!< Diagonal+Square Grid
        CrGridLineType_GoldenRatioGrid = 0x04,  //!< Golden Ratio Grid
        /// <summary>
        /// Custom grids are 0x10 plus their number, e.g. Custom3 = 0x13. The presets occupy
        /// 0x01..0x04, leaving 0x05..0x10 unnamed.
        /// </summary>
        CrGridLineType_Custom1 = 0x11,  //!< Custom1
        CrGridLineType_Custom2 = 0x12,  //!< Custom2
        CrGridLineType_Custom3 = 0x13,  //!< Custom3
        CrGridLineType_Custom4 = 0x14,  //!< Custom4
    };

    //*****************************************************************************
    /// @brief HDMIOutput4KSettingMovie
    //*****************************************************************************
    public enum CrHDMIOutput4KSettingMovie : ushort
    {
        /// <summary>
        /// The low byte gives the frame rate and the next byte the bit depth (0x00 for 10bit, 0x01
        /// for 8bit), e.g. 29.97p is 0x03 in both 0x0003 and 0x0103. CrHDMIOutputRawSettingMovie
        /// uses the same low codes 0x01..0x06 for the same rates.
        /// </summary>
        CrHDMIOutput4KSettingMovie_59_94p_10bit = 0x0001,  //!< 59.94p 10bit
        CrHDMIOutput4KSettingMovie_50_00p_10bit = 0x0002,  //!< 50.00p 10bit
        CrHDMIOutput4KSettingMovie_29_97p_10bit = 0x0003,  //!< 29.97p 10bit
        CrHDMIOutput4KSettingMovie_25_00p_10bit = 0x0004,  //!< 25.00p 10bit
        CrHDMIOutput4KSettingMovie_24_00p_10bit = 0x0005,  //!< 24.00p 10bit
        CrHDMIOutput4KSettingMovie_23_98p_10bit = 0x0006,  //!< 23.98p 10bit
        CrHDMIOutput4KSettingMovie_59_94p_8bit = 0x0101,  //!< 59.94p 8bit
        CrHDMIOutput4KSettingMovie_50_00p_8bit = 0x0102,  //!< 50.00p 8bit
        CrHDMIOutput4KSettingMovie_29_97p_8bit = 0x0103,  //!< 29.97p 8bit
        CrHDMIOutput4KSettingMovie_25_00p_8bit = 0x0104,  //!< 25.00p 8bit
        CrHDMIOutput4KSettingMovie_23_98p_8bit = 0x0106,  //!< 23.98p 8bit
    };
    //*****************************************************************************
    /// @brief HDMIOutputAudioCH
    //*****************************************************************************
    public enum CrHDMIOutputAudioCH : ushort
    {
        /// <summary>
        /// 0x0003 has bits 0 and 1 set and 0x000C has bits 2 and 3 set, one bit per channel in
        /// channel order.
        /// </summary>
        CrHDMIOutputAudioCH_CH1CH2 = 0x0003,  //!< ch1-ch2
        CrHDMIOutputAudioCH_CH3CH4 = 0x000C,  //!< ch3-ch4
    };
    //*****************************************************************************
    /// @brief HDMIOutputColorGamutForRAWOutMovie
    //*****************************************************************************
    public enum CrHDMIOutputColorGamutForRAWOutMovie : byte
    {
        CrHDMIOutputColorGamutForRAWOutMovie_S_Gamut3_Cine_SLog3 = 0x01,  //!< "S-Gamut3.Cine/S-Log3"
        CrHDMIOutputColorGamutForRAWOutMovie_S_Gamut3_SLog3 = 0x02,  //!< "S-Gamut3/S-Log3"
    };
    //*****************************************************************************
    /// @brief HDMIOutputRAWMovie
    //*****************************************************************************
    public enum CrHDMIOutputRAWMovie : byte
    {
        CrHDMIOutputRAWMovie_Off = 0x01,  //!< HDMI Output RAW-Off
        CrHDMIOutputRAWMovie_On = 0x02,  //!< HDMI Output RAW-On
    };
    //*****************************************************************************
    /// @brief HDMIOutputRawSettingMovie
    //*****************************************************************************
    public enum CrHDMIOutputRawSettingMovie : byte
    {
        CrHDMIOutputRawSettingMovie_59_94p = 0x01,  //!< 59.94p
        CrHDMIOutputRawSettingMovie_50_00p = 0x02,  //!< 50.00p
        CrHDMIOutputRawSettingMovie_29_97p = 0x03,  //!< 29.97p
        CrHDMIOutputRawSettingMovie_25_00p = 0x04,  //!< 25.00p
        CrHDMIOutputRawSettingMovie_24_00p = 0x05,  //!< 24.00p
        CrHDMIOutputRawSettingMovie_23_98p = 0x06,  //!< 23.98p
    };
    //*****************************************************************************
    /// @brief HDMIOutputRecControlMovie
    //*****************************************************************************
    public enum CrHDMIOutputRecControlMovie : byte
    {
        CrHDMIOutputRecControlMovie_Off = 0x01,  //!< Controlled by this device after activation
        CrHDMIOutputRecControlMovie_On = 0x02,  //!< Controlled by a connected device after activation
    };
    //*****************************************************************************
    /// @brief HDMIOutputRecMediaMovie
    //*****************************************************************************
    public enum CrHDMIOutputRecMediaMovie : byte
    {
        CrHDMIOutputRecMediaMovie_Off = 0x01,  //!< HDMI Output RecMedia-Off
        CrHDMIOutputRecMediaMovie_On = 0x02,  //!< HDMI Output RecMedia-On
    };
    //*****************************************************************************
    /// @brief HDMIOutputTimeCodeMovie
    //*****************************************************************************
    public enum CrHDMIOutputTimeCodeMovie : byte
    {
        CrHDMIOutputTimeCodeMovie_Off = 0x01,  //!< Off
        CrHDMIOutputTimeCodeMovie_On = 0x02,  //!< On
    };

    //*****************************************************************************
    /// @brief HDMIResolution
    //*****************************************************************************
    public enum CrHDMIResolution : ushort
    {
        CrHDMIResolution_4320p_2160p = 0x0001,  //!< 4320p/2160p
        CrHDMIResolution_2160p = 0x0002,  //!< 2160p
        CrHDMIResolution_2160p_1080p = 0x0003,  //!< 2160p/1080p
        CrHDMIResolution_1080p = 0x0004,  //!< 1080p
        /// <summary>
        /// Numeric order is not resolution order: 720p (0x0005) is numerically above 1080p
        /// (0x0004), so do not rank resolutions by value.
        /// </summary>
        CrHDMIResolution_720p = 0x0005,  //!< 720p
        CrHDMIResolution_480p = 0x0006,  //!< 480p
        CrHDMIResolution_576p = 0x0007,  //!< 576p
        /// <summary>
        /// Each interlaced mode is the progressive value plus 0x0100, e.g. 1080p 0x0004 becomes
        /// 1080i 0x0104, and 480p 0x0006 becomes 480i 0x0106.
        /// </summary>
        CrHDMIResolution_1080i = 0x0104,  //!< 1080i
        CrHDMIResolution_480i = 0x0106,  //!< 480i
        CrHDMIResolution_576i = 0x0107,  //!< 576i
        /// <summary>
        /// Auto is ushort.MaxValue and stands apart from the numbered resolutions.
        /// </summary>
        CrHDMIResolution_Auto = 0xFFFF,  //!< Auto
    };
    //*****************************************************************************
    /// @brief HLGStillImage
    //*****************************************************************************
    public enum CrHLGStillImage : byte
    {
        CrHLGStillImage_Off = 0x01,  //!< HLG Still Image : Off
        CrHLGStillImage_On = 0x02,  //!< HLG Still Image : On
    };
    //*****************************************************************************
    /// @brief HighIsoNR
    //*****************************************************************************
    public enum CrHighIsoNR : byte
    {
        CrHighIsoNR_Off = 0x01,  //!< Off
        CrHighIsoNR_Low = 0x02,  //!< Low
        CrHighIsoNR_Normal = 0x03,  //!< Normal
        CrHighIsoNR_High = 0x04,  //!< High
    };

    //*****************************************************************************
    /// @brief HighResolutionShutterSpeed
    //*****************************************************************************
    public enum CrHighResolutionShutterSpeed : ulong
    {
        /// <summary>
        /// ulong.MaxValue marks that there is no shutter speed. Reinterpreted as long it reads -1,
        /// so keep comparisons in ulong. Every other value is a speed with no named member.
        /// </summary>
        CrHighResolutionShutterSpeed_Nothing = 0xFFFFFFFFFFFFFFFF, //!< No Shutter Speed
    };
    //*****************************************************************************
    /// @brief HighResolutionShutterSpeedSetting
    //*****************************************************************************
    public enum CrHighResolutionShutterSpeedSetting : byte
    {
        /// <summary>
        /// This Off/On pair uses 0x00/0x01, unlike most Off/On enums in this file, which use
        /// 0x01/0x02. Do not share one bool conversion between the two patterns.
        /// </summary>
        CrHighResolutionShutterSpeedSetting_Off = 0x00,  //!< Off
        CrHighResolutionShutterSpeedSetting_On = 0x01,  //!< On
    };
    //*****************************************************************************
    /// @brief HomeMenuSetting
    //*****************************************************************************
    public enum CrHomeMenuSetting : byte
    {
        CrHomeMenuSetting_NDFilter = 0x01,  //!< ND Filter value
        CrHomeMenuSetting_Aperture = 0x02,  //!< Aperture value
    };
    //*****************************************************************************
    /// @brief IPSetupProtocolSetting
    //*****************************************************************************
    public enum CrIPSetupProtocolSetting : byte
    {
        CrIPSetupProtocolSetting_Off = 0x01,  //!< IP Setup Protocol : Off
        CrIPSetupProtocolSetting_On = 0x02,  //!< IP Setup Protocol : On
    };
    //*****************************************************************************
    /// @brief IRRemoteSetting
    //*****************************************************************************
    public enum CrIRRemoteSetting : byte
    {
        CrIRRemoteSetting_Off = 0x01,  //!< IR Remote Control : Off
        CrIRRemoteSetting_On = 0x02,  //!< IR Remote Control : On
    };
    //*****************************************************************************
    /// @brief ISOMode
    //*****************************************************************************
    public enum CrISOMode : uint
    {
        CrISO_Normal = 0x000000,  //!< Normal
        CrISO_MultiFrameNR = 0x000001,  //!< Multi-frame NR
        CrISO_MultiFrameNR_High = 0x000002,  //!< Multi-frame NR High
        CrISO_Ext = 0x000010,  //!< Ext
        /// <summary>
        /// Auto sets all 24 low bits (0xFFFFFF), not all 32, so a check against uint.MaxValue does
        /// not detect it. Every named mode fits in the low 24 bits.
        /// </summary>
        CrISO_AUTO = 0xFFFFFF,  //!< Auto
    };
    //*****************************************************************************
    /// @brief ImageIDNumSetting
    //*****************************************************************************
    public enum CrImageIDNumSetting : byte
    {
        CrImageIDNumSetting_Off = 0x01,  //!< Image ID Number Setting : Off
        CrImageIDNumSetting_On = 0x02,  //!< Image ID Number Setting : On
    };

    //*****************************************************************************
    /// @brief ImageQuality
    //*****************************************************************************
    public enum CrImageQuality : ushort
    {
        CrImageQuality_Unknown = 0x0000,  //!< Unknown
        /// <summary>
        /// Numeric order follows quality from Light up to ExFine. Unknown (0) sorts below all of
        /// them.
        /// </summary>
        CrImageQuality_Light = 0x0001,  //!< Light
        CrImageQuality_Standard = 0x0002,  //!< Std
        CrImageQuality_Fine = 0x0003,  //!< Fine
        CrImageQuality_ExFine = 0x0004,  //!< ExFine
    };

    //*****************************************************************************
    /// @brief ImageSize
    //*****************************************************************************
    public enum CrImageSize : ushort
    {
        /// <summary>
        /// Larger values mean smaller images (L is 0x01, S is 0x03), so numeric comparison runs
        /// opposite to size.
        /// </summary>
        CrImageSize_L = 0x0001,  //!< L
        CrImageSize_M = 0x0002,  //!< M
        CrImageSize_S = 0x0003,  //!< S
        CrImageSize_VGA = 0x0004,  //!< VGA
    };
    //*****************************************************************************
    /// @brief ImageStabilizationFramingStabilizer
    //*****************************************************************************
    public enum CrImageStabilizationFramingStabilizer : byte
    {
        CrImageStabilizationFramingStabilizer_OFF = 0x01,  //!< Framing Stabilizer : Off
        CrImageStabilizationFramingStabilizer_ON_Manual = 0x02,  //!< Framing Stabilizer : Manual
        CrImageStabilizationFramingStabilizer_ON_Center = 0x03,  //!< Framing Stabilizer : Center
    };
    //*****************************************************************************
    /// @brief ImageStabilizationLevelMovie
    //*****************************************************************************
    public enum CrImageStabilizationLevelMovie : byte
    {
        CrImageStabilizationLevelMovie_OFF = 0x01,  //!< Off
        CrImageStabilizationLevelMovie_Low = 0x02,  //!< Low
        CrImageStabilizationLevelMovie_High = 0x03,  //!< High
    };

    //*****************************************************************************
    /// @brief ImageStabilizationSteadyShot
    //*****************************************************************************
    public enum CrImageStabilizationSteadyShot : byte
    {
        CrImageStabilizationSteadyShot_Off = 0x01,  //!< Off
        CrImageStabilizationSteadyShot_On = 0x02,  //!< On
    };

    //*****************************************************************************
    /// @brief ImageStabilizationSteadyShotAdjust
    //*****************************************************************************
    public enum CrImageStabilizationSteadyShotAdjust : byte
    {
        CrImageStabilizationSteadyShotAdjust_Automatic = 0x01,  //!< Steady Shot Automatic Adjustment
        CrImageStabilizationSteadyShotAdjust_Manual = 0x02,  //!< Steady Shot Manual Adjustment
    };
    //*****************************************************************************
    /// @brief ImageStabilizationSteadyShotMovie
    //*****************************************************************************
    public enum CrImageStabilizationSteadyShotMovie : byte
    {
        CrImageStabilizationSteadyShotMovie_Off = 0x01,  //!< Off
        CrImageStabilizationSteadyShotMovie_Standard = 0x02,  //!< Standard
        CrImageStabilizationSteadyShotMovie_Active = 0x03,  //!< Active
        CrImageStabilizationSteadyShotMovie_DynamicActive = 0x04,  //!< Dynamic Active
    };

    //*****************************************************************************
    /// @brief ImagerScanMode
    //*****************************************************************************
    public enum CrImagerScanMode : byte
    {
        CrImagerScanMode_Auto = 0x01,  //!< Auto
        CrImagerScanMode_FullFrame = 0x02,  //!< Full Frame
        CrImagerScanMode_S35 = 0x03,  //!< S35
    };
    //*****************************************************************************
    /// @brief IntervalRecAETrackingSensitivity
    //*****************************************************************************
    public enum CrIntervalRecAETrackingSensitivity : byte
    {
        CrIntervalRecAETrackingSensitivity_Off = 0x01,  //!< Auto Exposure Tracking Sensitivity: Off
        CrIntervalRecAETrackingSensitivity_Low = 0x02,  //!< Auto Exposure Tracking Sensitivity: Low
        CrIntervalRecAETrackingSensitivity_Mid = 0x03,  //!< Auto Exposure Tracking Sensitivity: Mid
        CrIntervalRecAETrackingSensitivity_High = 0x04,  //!< Auto Exposure Tracking Sensitivity: High
    };
    //*****************************************************************************
    /// @brief IntervalRecMode
    //*****************************************************************************
    public enum CrIntervalRecMode : ushort
    {
        /// <summary>
        /// This Off/On pair has a ushort underlying type rather than byte, so its value takes two
        /// bytes when converted to the underlying type.
        /// </summary>
        CrIntervalRecMode_OFF = 0x0001,  //!< OFF
        CrIntervalRecMode_ON = 0x0002,  //!< ON
    };
    //*****************************************************************************
    /// @brief IntervalRecShootIntervalPriority
    //*****************************************************************************
    public enum CrIntervalRecShootIntervalPriority : byte
    {
        CrIntervalRecShootIntervalPriority_Off = 0x01,  //!< Off
        CrIntervalRecShootIntervalPriority_On = 0x02,  //!< On
    };
    //*****************************************************************************
    /// @brief IntervalRecShutterType
    //*****************************************************************************
    public enum CrIntervalRecShutterType : byte
    {
        CrIntervalRecShutterType_Auto = 0x01,  //!< Auto
        CrIntervalRecShutterType_MechanicalShutter = 0x02,  //!< Mechanical Shutter
        CrIntervalRecShutterType_ElectronicShutter = 0x03,  //!< Electronic Shutter
    };
    //*****************************************************************************
    /// @brief IntervalRecStatus
    //*****************************************************************************
    public enum CrIntervalRecStatus : ushort
    {
        /// <summary>
        /// There is no zero member, so default(CrIntervalRecStatus) is neither ready nor shooting.
        /// </summary>
        CrIntervalRecStatus_WaitingStart = 0x0001,  //!< Interval Rec ready to start
        CrIntervalRecStatus_IntervalShooting = 0x0002,  //!< Interval Rec in process
    };
}
