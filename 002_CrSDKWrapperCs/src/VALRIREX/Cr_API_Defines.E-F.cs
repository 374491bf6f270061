namespace VALRIREX
{
#pragma warning disable 0419

  /// <summary>Error/Warning code.</summary>
  public enum CrErrorCode : int
  {
    /// <summary>No error.</summary>
    CrError_None = (0),
    /// <summary>Generic</summary>
    CrError_Generic = unchecked(0x8000),
    /// <summary>Generic</summary>
    CrError_Genric = unchecked(0x8000),
    /// <summary>File operation</summary>
    CrError_File = unchecked(0x8100),
    /// <summary>Connection</summary>
    CrError_Connect = unchecked(0x8200),
    /// <summary>Memory operation</summary>
    CrError_Memory = unchecked(0x8300),
    /// <summary>API Error</summary>
    CrError_Api = unchecked(0x8400),
    /// <summary>Initialization</summary>
    CrError_Init = unchecked(0x8500),
    /// <summary>Polling (communication with camera)</summary>
    CrError_Polling = unchecked(0x8600),
    /// <summary>Application adaptor</summary>
    CrError_Adaptor = unchecked(0x8700),
    /// <summary>Device on camera</summary>
    CrError_Device = unchecked(0x8800),
    /// <summary>Contents</summary>
    CrError_Contents = unchecked(0x8C00),
    /// <summary>Remote transfer</summary>
    CrError_RemoteTransfer = unchecked(0x8D00),
    /// <summary>Liveview control</summary>
    CrError_Monitoring = unchecked(0x9100),
    /// <summary>Playback control</summary>
    CrError_Playback = unchecked(0x9200),
    /// <summary>Application error</summary>
    CrError_Application = unchecked(0xC000),
    /// <summary>Generic error: Unknown</summary>
    CrError_Generic_Unknown = unchecked(0x8000),
    /// <summary>Generic error: Function not implemented</summary>
    CrError_Generic_Notimpl = unchecked(0x8001),
    /// <summary>Generic error: Function aborted</summary>
    CrError_Generic_Abort = unchecked(0x8002),
    /// <summary>Generic error: Function not supported</summary>
    CrError_Generic_NotSupported = unchecked(0x8003),
    /// <summary>Generic error: Serious error not supported</summary>
    CrError_Generic_SeriousErrorNotSupported = unchecked(0x8004),
    /// <summary>Generic error: Illegal handle used</summary>
    CrError_Generic_InvalidHandle = unchecked(0x8005),
    /// <summary>Generic error: Illegal parameter</summary>
    CrError_Generic_InvalidParameter = unchecked(0x8006),

    /// <summary>Generic error: Unknown</summary>
    CrError_Genric_Unknown = unchecked(0x8000),
    /// <summary>Generic error: Function not implemented</summary>
    CrError_Genric_Notimpl = unchecked(0x8001),
    /// <summary>Generic error: Function aborted</summary>
    CrError_Genric_Abort = unchecked(0x8002),
    /// <summary>Generic error: Function not supported</summary>
    CrError_Genric_NotSupported = unchecked(0x8003),
    /// <summary>Generic error: Serious error not supported</summary>
    CrError_Genric_SeriousErrorNotSupported = unchecked(0x8004),
    /// <summary>Generic error: Illegal handle used</summary>
    CrError_Genric_InvalidHandle = unchecked(0x8005),
    /// <summary>Generic error: Illegal parameter</summary>
    CrError_Genric_InvalidParameter = unchecked(0x8006),
    /// <summary>Generic error: Illegal state</summary>
    Cr_IllegalStateError = unchecked(0x8007),

    /// <summary>File operation: Unknown</summary>
    CrError_File_Unknown = unchecked(0x8100),
    /// <summary>File operation: Prohibited file command</summary>
    CrError_File_IllegalOperation = unchecked(0x8101),
    /// <summary>File operation: Prohibited parameter</summary>
    CrError_File_IllegalParameter = unchecked(0x8102),
    /// <summary>File operation: Eof</summary>
    CrError_File_EOF = unchecked(0x8103),
    /// <summary>File operation: Parameter out of range</summary>
    CrError_File_OutOfRange = unchecked(0x8104),
    /// <summary>File operation: No file</summary>
    CrError_File_NotFound = unchecked(0x8105),
    /// <summary>File operation: No folder</summary>
    CrError_File_DirNotFound = unchecked(0x8106),
    /// <summary>File operation: Already open</summary>
    CrError_File_AlreadyOpened = unchecked(0x8107),
    /// <summary>File operation: Denied permission for accessing file</summary>
    CrError_File_PermissionDenied = unchecked(0x8108),
    /// <summary>File operation: No enough storage space</summary>
    CrError_File_StorageFull = unchecked(0x8109),
    /// <summary>File operation: Deplicated file</summary>
    CrError_File_AlreadyExists = unchecked(0x810A),
    /// <summary>File operation: Too many files opened</summary>
    CrError_File_TooManyOpenedFiles = unchecked(0x810B),
    /// <summary>File operation: Read only</summary>
    CrError_File_ReadOnly = unchecked(0x810C),
    /// <summary>File operation: Invalid file operation</summary>
    CrError_File_CantOpen = unchecked(0x810D),
    /// <summary>File operation: Failed to close</summary>
    CrError_File_CantClose = unchecked(0x810E),
    /// <summary>File operation: Failed to delete</summary>
    CrError_File_CantDelete = unchecked(0x810F),
    /// <summary>File operation: Failed to read</summary>
    CrError_File_CantRead = unchecked(0x8110),
    /// <summary>File operation: Failed to write</summary>
    CrError_File_CantWrite = unchecked(0x8111),
    /// <summary>File operation: Cannot create folder</summary>
    CrError_File_CantCreateDir = unchecked(0x8112),
    /// <summary>File operation: Canceled by user</summary>
    CrError_File_OperationAbortedByUser = unchecked(0x8113),
    /// <summary>File operation: Unsupported file operation</summary>
    CrError_File_UnsupportedOperation = unchecked(0x8114),
    /// <summary>File operation: Operation is not complete. Retry after a while.</summary>
    CrError_File_NotYetCompleted = unchecked(0x8115),
    /// <summary>File operation: File is corrupted</summary>
    CrError_File_Invalid = unchecked(0x8116),
    /// <summary>File operation: Storage not exist</summary>
    CrError_File_StorageNotExist = unchecked(0x8117),
    /// <summary>File operation: Sharing violation</summary>
    CrError_File_SharingViolation = unchecked(0x8118),
    /// <summary>File operation: Rotation error</summary>
    CrError_File_Rotation = unchecked(0x8119),
    /// <summary>File operation: Same name files are full</summary>
    CrError_File_SameNameFull = unchecked(0x811A),

    /// <summary>Connection: Unknown</summary>
    CrError_Connect_Unknown = unchecked(0x8200),
    /// <summary>Connection: Failed to connect</summary>
    CrError_Connect_Connect = unchecked(0x8201),
    /// <summary>Connection: Illegal IP address</summary>
    CrError_Connect_ConnectIP = unchecked(0x8202),
    /// <summary>Connection: Failed to release a function</summary>
    CrError_Connect_Release = unchecked(0x8203),
    /// <summary>Connection: Failed to acquire a property</summary>
    CrError_Connect_GetProperty = unchecked(0x8204),
    /// <summary>Connection: Failed to send a command</summary>
    CrError_Connect_SendCommand = unchecked(0x8205),
    /// <summary>Connection: Failed to send information to plugin plugin</summary>
    CrError_Connect_HandlePlugin = unchecked(0x8206),
    /// <summary>Connection: Unintended disconnection</summary>
    CrError_Connect_Disconnected = unchecked(0x8207),
    /// <summary>Connection: Please stop polling to change settings</summary>
    CrError_Connect_TimeOut = unchecked(0x8208),
    /// <summary>Connection: Reconnection timeout</summary>
    CrError_Reconnect_TimeOut = unchecked(0x8209),
    /// <summary>Connection: Rejection</summary>
    CrError_Connect_FailRejected = unchecked(0x820a),
    /// <summary>Connection: Busy</summary>
    CrError_Connect_FailBusy = unchecked(0x820b),
    /// <summary>Connection: Unspecified failure</summary>
    CrError_Connect_FailUnspecified = unchecked(0x820c),
    /// <summary>Connection: Cancel</summary>
    CrError_Connect_Cancel = unchecked(0x820d),
    /// <summary>Reserved Error (valrirex internal process has not setting yet, should not return)</summary>
    CrError_Reserved1 = unchecked(0x820e),
    /// <summary>Reserved Error (receive a Send command RequestToOpenSession or RequestToCloseSession has already processed, but is waiting for the response to be processed)</summary>
    CrError_Reserved2 = unchecked(0x820f),
    /// <summary>Connection: Session Open already</summary>
    CrError_Connect_SessionAlreadyOpened = unchecked(0x8210),
    /// <summary>Connection: Contents Transfer Mode is Not Support</summary>
    CrError_Connect_ContentsTransfer_NotSupported = unchecked(0x8211),
    /// <summary>Connection: SSH Mode is Not Support</summary>
    CrError_Connect_SSH_NotSupported = unchecked(0x8212),
    /// <summary>Connection: SSH Mode is Not Set Parameter</summary>
    CrError_Connect_SSH_InvalidParameter = unchecked(0x8213),
    /// <summary>Connection: SSH Mode is Not Server Connection</summary>
    CrError_Connect_SSH_ServerConnectFailed = unchecked(0x8214),
    /// <summary>Connection: SSH Mode is Not Server Authentication</summary>
    CrError_Connect_SSH_ServerAuthenticationFailed = unchecked(0x8215),
    /// <summary>Connection: SSH Mode is Not User Authentication</summary>
    CrError_Connect_SSH_UserAuthenticationFailed = unchecked(0x8216),
    /// <summary>Connection: SSH Mode is Not Port forward</summary>
    CrError_Connect_SSH_PortfowardFailed = unchecked(0x8217),
    /// <summary>Connection: SSH Mode is Not Port forward</summary>
    CrError_Connect_SSH_PortForwardFailed = unchecked(0x8217),
    /// <summary>Connection: SSH Mode is Not Get Fingerprint 9see Configuration doc for information)</summary>
    CrError_Connect_SSH_GetFingerprintFailed = unchecked(0x8218),
    /// <summary>Connection: Remote Transfer mode is Not Support</summary>
    CrError_Connect_RemoteTransfer_NotSupported = unchecked(0x8219),

    /// <summary>Memory operation: Unknown</summary>
    CrError_Memory_Unknown = unchecked(0x8300),
    /// <summary>Memory operation: Memory shortage</summary>
    CrError_Memory_OutOfMemory = unchecked(0x8301),
    /// <summary>Memory operation: Invalid memory address</summary>
    CrError_Memory_InvalidPointer = unchecked(0x8302),
    /// <summary>Memory operation: Shortage of left space of allocated memory region</summary>
    CrError_Memory_Insufficient = unchecked(0x8303),

    /// <summary>API Error: Unknown</summary>
    CrError_Api_Unknown = unchecked(0x8400),
    /// <summary>API Error: Shortage of left space of allocated memory region</summary>
    CrError_Api_Insufficient = unchecked(0x8401),
    /// <summary>API Error: Illegal API function call</summary>
    CrError_Api_InvalidCalled = unchecked(0x8402),
    /// <summary>API Error: Cannot find relevant information</summary>
    CrError_Api_NoApplicableInformation = unchecked(0x8403),
    /// <summary>API Error: Model out of list (in EDS, look for "grep -r "API_ERROR_MODEL_OUTOF_LIST}"")</summary>
    CrError_Api_OutOfModelList = unchecked(0x8404),
    /// <summary>API Error: Model out of list</summary>
    CrError_Api_NotSupportModelOfUSB = unchecked(0x8405),
    /// <summary>API Error: Model out of list</summary>
    CrError_Api_NotSupportModelOfEthernet = unchecked(0x8406),
    /// <summary>API Error: Invalid Serial string</summary>
    CrError_Api_InvalidSerialNumber = unchecked(0x8407),
    /// <summary>API Error: Invalid IP address string</summary>
    CrError_Api_InvalidIpAddress = unchecked(0x8408),
    /// <summary>API Error: Invalid MAC address string</summary>
    CrError_Api_InvalidMacAddress = unchecked(0x8409),
    /// <summary>API Error: Password Length Over Max</summary>
    CrError_Api_PasswordLengthOverMax = unchecked(0x840A),
    /// <summary>API Error: Password Includes Invalid Character</summary>
    CrError_Api_PasswordIncludesInvalidCharacter = unchecked(0x840B),

    /// <summary>Polling: Unknown</summary>
    CrError_Polling_Unknown = unchecked(0x8600),
    /// <summary>Polling: Intervals value is invalid</summary>
    CrError_Polling_InvalidVal_Intervals = unchecked(0x8601),

    /// <summary>Application adaptor: Unknown</summary>
    CrError_Adaptor_Unknown = unchecked(0x8700),
    /// <summary>Application adaptor: Incorrect property value</summary>
    CrError_Adaptor_InvaildProperty = unchecked(0x8701),
    /// <summary>Application adaptor: Incorrect property value</summary>
    CrError_Adaptor_InvalidProperty = unchecked(0x8701),
    /// <summary>Application adaptor: Failed to acquire device information</summary>
    CrError_Adaptor_GetInfo = unchecked(0x8702),
    /// <summary>Application adaptor: Failed to generate the Adaptor object</summary>
    CrError_Adaptor_Create = unchecked(0x8703),
    /// <summary>Application adaptor: Failed to send a command</summary>
    CrError_Adaptor_SendCommand = unchecked(0x8704),
    /// <summary>Application adaptor: Failed to communicate with the plugin</summary>
    CrError_Adaptor_HandlePlugin = unchecked(0x8705),
    /// <summary>Application adaptor: Failed to generate a device object</summary>
    CrError_Adaptor_CreateDevice = unchecked(0x8706),
    /// <summary>Application adaptor: Failed to acquire a device list</summary>
    CrError_Adaptor_EnumDecvice = unchecked(0x8707),
    /// <summary>Application adaptor: Failed to acquire a device list</summary>
    CrError_Adaptor_EnumDevice = unchecked(0x8707),
    /// <summary>Application adaptor: Global reset failed</summary>
    CrError_Adaptor_Reset = unchecked(0x8708),
    /// <summary>Application adaptor: Data flow read(download) state</summary>
    CrError_Adaptor_Read = unchecked(0x8709),
    /// <summary>Application adaptor: Logical PTP/TETHER data phase</summary>
    CrError_Adaptor_Phase = unchecked(0x870a),
    /// <summary>Application adaptor: Failed to convert to IWA device property type</summary>
    CrError_Adaptor_DataToWiaItem = unchecked(0x870b),
    /// <summary>Application adaptor: Camera is busy</summary>
    CrError_Adaptor_DeviceBusy = unchecked(0x870c),
    /// <summary>Application adaptor: Esacpe</summary>
    CrError_Adaptor_Escape = unchecked(0x870d),
    /// <summary>Application adaptor: Invalid parameter</summary>
    CrError_Adaptor_InvalidParameter = unchecked(0x870e),
    /// <summary>Application adaptor: Feature version update error</summary>
    CrError_Adaptor_FeatureVersionInvalidValue = unchecked(0x870f),
    /// <summary>Application adaptor: Temporary save full error</summary>
    CrError_Adaptor_TemporaryStorageFull = unchecked(0x8710),
    /// <summary>Application adaptor: Device Status Error</summary>
    CrError_Adaptor_CameraStatusError = unchecked(0x8711),
    /// <summary>Application adaptor: Device not found</summary>
    CrError_Adaptor_DeviceNotFound = unchecked(0x8712),

    /// <summary>Device on camera: Unknown</summary>
    CrError_Device_Unknown = unchecked(0x8800),

    /// <summary>Contents: Unknown</summary>
    CrError_Contents_Unknown = unchecked(0x8C00),
    /// <summary>Contents: Unknown ErrorCode(An out of NIA is included.)</summary>
    CrError_Contents_Reserved1 = unchecked(0x8C01),
    /// <summary>Contents: Wrong handle</summary>
    CrError_Contents_InvalidHandle = unchecked(0x8C02),
    /// <summary>Contents: Date folder obtainment error</summary>
    CrError_Contents_DateFolderList_NotRetrieved = unchecked(0x8C03),
    /// <summary>Contents: File list obtainment error</summary>
    CrError_Contents_ContentsList_NotRetrieved = unchecked(0x8C04),
    /// <summary>Contents: Data transfer error</summary>
    CrError_Contents_Transfer_Unsuccess = unchecked(0x8C05),
    /// <summary>Contents: The Data transfer error (Canceled by user)</summary>
    CrError_Contents_Transfer_Cancel = unchecked(0x8C06),
    /// <summary>Contents: Rejecte request</summary>
    CrError_Contents_RejectRequest = unchecked(0x8C07),

    /// <summary>Remote Transfer: Unknown error (Adaptor)</summary>
    CrError_RemoteTransfer_Unknown = unchecked(0x8D00),
    /// <summary>Remote Transfer: Video file not support</summary>
    CrError_RemoteTransfer_VideoFileNotSupported = unchecked(0x8D01),
    /// <summary>Remote Transfer: Target content not found</summary>
    CrError_RemoteTransfer_ContentNotFound = unchecked(0x8D02),
    /// <summary>Remote Transfer: Data receive disable (Adaptor)</summary>
    CrError_RemoteTransfer_GetContentsDataDisable = unchecked(0x8D03),
    /// <summary>Remote Transfer: Bad status (Adaptor)</summary>
    CrError_RemoteTransfer_StatusError = unchecked(0x8D04),
    /// <summary>Remote Transfer: Getting content list (Camera)</summary>
    CrError_RemoteTransfer_GetContentsInfoListProcessing = unchecked(0x8D05),
    /// <summary>Remote Transfer: Content list parse failed (slot1) (Adaptor)</summary>
    CrError_RemoteTransfer_ContentsInfoParseFailed_Slot1 = unchecked(0x8D06),
    /// <summary>Remote Transfer: Content list parse failed (slot2) (Adaptor)</summary>
    CrError_RemoteTransfer_ContentsInfoParseFailed_Slot2 = unchecked(0x8D07),

    /// <summary>Liveview control: Unknown</summary>
    CrError_Monitoring_Unknown = unchecked(0x9100),
    /// <summary>Liveview control: CrCommandId_StartMonitoring is invalid if liveview already started.</summary>
    CrError_Monitoring_InvalidCalled_AlreadyStart = unchecked(0x9101),
    /// <summary>Liveview control: CrCommandId_StopMonitoring is invalid if liveview already stopped.</summary>
    CrError_Monitoring_InvalidCalled_AlreadyStop = unchecked(0x9102),
    /// <summary>Liveview control: CrCommandId_StartMonitoring is invalid if liveview enabled.</summary>
    CrError_Monitoring_InvalidCalled_LiveViewEnabled = unchecked(0x9103),
    /// <summary>Liveview control: CrCommandId_StartMonitoring is invalid playback enabled.</summary>
    CrError_Monitoring_InvalidCalled_PlaybackEnabled = unchecked(0x9104),

    /// <summary>Playback control: Unknown</summary>
    CrError_Playback_Unknown = unchecked(0x9200),
    /// <summary>Playback control: CrCommandId_StartPlayback is invalid if liveview enabled.</summary>
    CrError_Playback_InvalidCalled_LiveViewEnabled = unchecked(0x9201),
    /// <summary>Playback control: CrCommandId_StartPlayback is invalid monitoring enabled.</summary>
    CrError_Playback_InvalidCalled_MonitoringEnabled = unchecked(0x9202),
    
    /// <summary>Warning: Unknown warning</summary>
    CrWarning_Unknown = unchecked(0x20000),
    /// <summary>Warning: Connection Complete</summary>
    CrWarning_Connect_Reconnected = unchecked(0x20001),
    /// <summary>Warning: Reconnecting</summary>
    CrWarning_Connect_Reconnecting = unchecked(0x20002),
    /// <summary>Warning: Storage capacity is insufficient. (SD card full)</summary>
    CrWarning_File_StorageFull = unchecked(0x20003),
    /// <summary>Warning: File name sending failed</summary>
    CrWarning_SetFileName_Failed = unchecked(0x20004),
    /// <summary>Warning: Data aguisition of captured image is failed.</summary>
    CrWarning_GetImage_Failed = unchecked(0x20005),
    /// <summary>Warning: Custom WB data setting error</summary>
    CrWarning_FailedToSetCWB = unchecked(0x20006),
    /// <summary>Warning: Network error when connected by IP address</summary>
    CrWarning_NetworkErrorOccurred = unchecked(0x20007),
    /// <summary>Warning: Network error restored while connected with IP address</summary>
    CrWarning_NetworkErrorRecovered = unchecked(0x20008),
    /// <summary>Warning: Failed to format the card</summary>
    CrWarning_Format_Failed = unchecked(0x20009),
    /// <summary>Warning: The formatting card is protected</summary>
    CrWarning_Format_Invalid = unchecked(0x2000a),
    /// <summary>Warning: Formatting is completed</summary>
    CrWarning_Format_Complete = unchecked(0x2000b),
    /// <summary>Warning: SetSelect:Invalid value</summary>
    CrWarning_FTPTransferSetting_Read_Result_Invalid = unchecked(0x2000c),
    /// <summary>Warning: SetSelect:Permission Obtained</summary>
    CrWarning_FTPTransferSetting_Read_Result_OK = unchecked(0x2000d),
    /// <summary>Warning: SetSelect:Permission Denied</summary>
    CrWarning_FTPTransferSetting_Read_Result_NG = unchecked(0x2000e),
    /// <summary>Warning: FTP transfer setting SetSelect:Password error</summary>
    CrWarning_FTPTransferSetting_Read_Result_NG_password = unchecked(0x2000f),
    /// <summary>Warning: SetSelect:Camera is busy</summary>
    CrWarning_FTPTransferSetting_Read_Result_DeviceBusy = unchecked(0x20010),
    /// <summary>Notify: Capture completed</summary>
    CrNotify_Captured_Event = unchecked(0x20011),
    /// <summary>Warning: Start of Exposure</summary>
    CrWarning_Exposure_Started = unchecked(0x20011),
    /// <summary>Warning: Date time setting result (invalid)</summary>
    CrWarning_DateTime_Setting_Result_Invalid = unchecked(0x20012),
    /// <summary>Warning: Date time setting result (OK)</summary>
    CrWarning_DateTime_Setting_Result_OK = unchecked(0x20013),
    /// <summary>Warning: Date time setting result (Parameter error)</summary>
    CrWarning_DateTime_Setting_Result_Parameter_Error = unchecked(0x20014),
    /// <summary>Warning: Date time setting result (Exclusion error)</summary>
    CrWarning_DateTime_Setting_Result_Exclusion_Error = unchecked(0x20015),
    /// <summary>Warning: Date time setting result (System error)</summary>
    CrWarning_DateTime_Setting_Result_System_Error = unchecked(0x20016),
    /// <summary>Warning: A frame is not updated.</summary>
    CrWarning_Frame_NotUpdated = unchecked(0x20017),
    /// <summary>Warning: Download all files completed.</summary>
    CrNotify_All_Download_Complete = unchecked(0x20018),
    /// <summary>Connection: Already connected.</summary>
    CrWarning_Connect_Already = unchecked(0x20019),
    /// <summary>Connection: Over limit of device.</summary>
    CrWarning_Connect_OverLimitOfDevice = unchecked(0x2001A),

    /// <summary>
    /// Warnings, notices and results share one run of codes from 0x20000 upward, each one higher
    /// than the last, as 0x2001B follows 0x2001A. Reusing a code makes an alias, as
    /// CrWarning_Exposure_Started is of CrNotify_Captured_Event at 0x20011. Two aliases cannot both
    /// be case labels in one switch, and ToString on such a value may return either name. Error
    /// codes sit apart, from 0x8000 to 0xC000, grouped by the high byte. For example, 0x8105 &amp;
    /// 0xFF00 gives 0x8100, the File group.
    /// </summary>
    CrWarning_Format_Canceled = unchecked(0x2001B),

    /// <summary>
    /// The three ZoomAndFocusPosition results take consecutive codes 0x2001C to 0x2001E, with
    /// Invalid lowest. Each value is written out, so moving these lines changes no code.
    /// </summary>
    CrWarning_ZoomAndFocusPosition_Invalid = unchecked(0x2001C),
    
    /// <summary>
    /// DifferentLens and InvalidLens are separate codes. A handler that treats both as lens
    /// problems must list each one.
    /// </summary>
    CrWarning_ZoomAndFocusPosition_DifferentLens = unchecked(0x2001D),
    
    CrWarning_ZoomAndFocusPosition_InvalidLens = unchecked(0x2001E),

    /// <summary>Contents transfer mode is not correct.</summary>
    CrWarning_ContentsTransferMode_Invalid = unchecked(0x2001F),
    /// <summary>Contents transfer mode request is failed. (Camera is busy.)</summary>
    CrWarning_ContentsTransferMode_DeviceBusy = unchecked(0x20020),
    /// <summary>Contents transfer mode request is failed. (Camera status error.)</summary>
    CrWarning_ContentsTransferMode_StatusError = unchecked(0x20021),
    /// <summary>Contents transfer mode request is canceled from camera.</summary>
    CrWarning_ContentsTransferMode_CanceledFromCamera = unchecked(0x20022),
    
    /// <summary>Contents transfer cancel is success.</summary>
    CrWarning_ContentsTransferCancel_Success = unchecked(0x20023),
    /// <summary>Contents transfer cancel is error.</summary>
    CrWarning_ContentsTransferCancel_Error = unchecked(0x20024),
    
    /// <summary>Contents transfer start.</summary>
    CrNotify_ContentsTransfer_Start = unchecked(0x20025),
    /// <summary>Contents transfer complete.</summary>
    CrNotify_ContentsTransfer_Complete = unchecked(0x20026),

    /// <summary>CrCameraFunction_Execute function call argument (wrong value)</summary>
    CrWarning_CameraSettings_Read_Result_Invalid = unchecked(0x20027),
    /// <summary>[CrCameraFunctions_Execute] argument. (proper end)</summary>
    CrWarning_CameraSettings_Read_Result_OK = unchecked(0x20028),
    /// <summary>[CrCameraFunctions_Execute] argument. (Camera error)</summary>
    CrWarning_CameraSettings_Read_Result_NG = unchecked(0x20029),
    /// <summary>[CrCameraFunctions_Execute] argument. (Camera error)</summary>
    CrWarning_CameraSettings_Save_Result_NG = unchecked(0x2002A),

    /// <summary>Data acquision is completed.</summary>
    CrWarning_RequestDisplayStringList_Success = unchecked(0x2002B),
    /// <summary>Data acquision is failed.</summary>
    CrWarning_RequestDisplayStringList_Error = unchecked(0x2002C),

    /// <summary>prop BaseLook_AELevelOffsetExposureValueList is changed.</summary>
    CrWarning_DisplayListChanged_BaseLook_AELevelOffsetExposureValueList = unchecked(0x2002D),
    /// <summary>prop BaseLook_InputDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_BaseLook_InputDisplayList = unchecked(0x2002E),
    /// <summary>prop BaseLook_NameDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_BaseLook_NameDisplayList = unchecked(0x2002F),
    /// <summary>prop BaseLook_OutputDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_BaseLook_OutputDisplayList = unchecked(0x20030),
    /// <summary>prop SceneFile_NameDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_SceneFile_NameDisplayList = unchecked(0x20031),
    /// <summary>prop ShootingMode_CinemaColorGamutDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_ShootingMode_CinemaColorGamutDisplayList = unchecked(0x20032),
    /// <summary>prop ShootingMode_TargetDisplayDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_ShootingMode_TargetDisplayDisplayList = unchecked(0x20033),
    /// <summary>prop Camera_GainBaseISODisplayList is changed.</summary>
    CrWarning_DisplayListChanged_Camera_GainBaseISODisplayList = unchecked(0x20034),
    /// <summary>prop Video_EIGainDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_Video_EIGainDisplayList = unchecked(0x20035),
    /// <summary>prop Button_AssignDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_Button_AssignDisplayList = unchecked(0x20036),
    /// <summary>prop Button_AssignShortDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_Button_AssignShortDisplayList = unchecked(0x20037),
    /// <summary>prop MediaProfile (slot 1) is changed.</summary>
    CrWarning_MediaProfileChanged_Slot1 = unchecked(0x20038),
    /// <summary>prop MediaProfile (slot 2) is changed.</summary>
    CrWarning_MediaProfileChanged_Slot2 = unchecked(0x20039),
    /// <summary>prop LensInformation is changed.</summary>
    CrWarning_LensInformationChanged = unchecked(0x2003A),

    /// <summary>Data acquision is completed.</summary>
    CrWarning_RequestLensInformation_Result_Success = unchecked(0x2003B),
    /// <summary>Data acquision is failed: Camera is busy.</summary>
    CrWarning_RequestLensInformation_Result_DeviceBusy = unchecked(0x2003C),
    /// <summary>Data acquision is failed: Camera status error.</summary>
    CrWarning_RequestLensInformation_Result_Error = unchecked(0x2003D),

    /// <summary>prop CreativeLook_NameDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_CreativeLook_NameDisplayList = unchecked(0x2003E),

    /// <summary>Custom WB data setting error: Parameter error.</summary>
    CrWarning_CustomWBCapture_Result_Invalid = unchecked(0x2003F),
    /// <summary>Custom WB data setting error:  Success.</summary>
    CrWarning_CustomWBCapture_Result_OK = unchecked(0x20040),
    /// <summary>Custom WB data setting error: Camera status error</summary>
    CrWarning_CustomWBCapture_Result_NG = unchecked(0x20041),

    /// <summary>WriteLUTFile(IMPORT) result: Invalid parameter error.</summary>
    CrWarning_ImportLUTFile_Result_Invalid = unchecked(0x20042),
    /// <summary>WriteLUTFile(IMPORT) result: Success.</summary>
    CrWarning_ImportLUTFile_Result_OK = unchecked(0x20043),
    /// <summary>WriteLUTFile(IMPORT) result: Camera status error.</summary>
    CrWarning_ImportLUTFile_Result_NG = unchecked(0x20044),
    /// <summary>WriteLUTFile(IMPORT) result: Designated file name error.</summary>
    CrWarning_ImportLUTFile_Result_InvalidFileName = unchecked(0x20045),
    /// <summary>WriteLUTFile(IMPORT) result: Camera is busy.</summary>
    CrWarning_ImportLUTFile_Result_DeviceBusy = unchecked(0x20046),
    /// <summary>WriteLUTFile(IMPORT) result: Not enough camera space.</summary>
    CrWarning_ImportLUTFile_Result_DeviceStorageFull = unchecked(0x20047),
    /// <summary>WriteLUTFile(IMPORT) result: Parameter error.</summary>
    CrWarning_ImportLUTFile_Result_InvalidParameter = unchecked(0x20048),
    /// <summary>WriteLUTFile(IMPORT) result: Data format error of designated file.</summary>
    CrWarning_ImportLUTFile_Result_InvalidFile = unchecked(0x20049),

    /// <summary>Warning: FTP SaveRead:Working error</summary>
    CrWarning_FTPTransferSetting_Save_Result_NG = unchecked(0x2004A),
    /// <summary>Warning: FTP SaveRead:Camera is busy</summary>
    CrWarning_FTPTransferSetting_Save_Result_DeviceBusy = unchecked(0x2004B),
    /// <summary>prop FTPServerSetting(i) is changeed (FTPNetworkSetting_Password)</summary>
    CrWarning_FTPTransferSetting_SaveRead_PasswordLengthOverMax = unchecked(0x2004C),
    /// <summary>prop FTPServerSetting(i) is changeed (FTPNetworkSetting_Password)</summary>
    CrWarning_FTPTransferSetting_SaveRead_PasswordIncludesInvalidCharacter = unchecked(0x2004D),

    /// <summary>Request of the FTPServerSettingList obtainment is Success. (There were  more than one obtainment)</summary>
    CrWarning_RequestFTPServerSettingList_Success = unchecked(0x2004E),
    /// <summary>Request of the FTPServerSettingList obtainment is Failed. (Camera is on busy status)</summary>
    CrWarning_RequestFTPServerSettingList_DeviceBusy = unchecked(0x2004F),
    /// <summary>Request of the FTPServerSettingList obtainment is Failed. (Camera is at invalid status)</summary>
    CrWarning_RequestFTPServerSettingList_Error = unchecked(0x20050),

    /// <summary>ftp server setting immediate changed request is invalid state</summary>
    CrWarning_SetFTPServerSetting_Result_Invalid = unchecked(0x20051),
    /// <summary>ftp server setting immediate changed request is succeeded</summary>
    CrWarning_SetFTPServerSetting_Result_OK = unchecked(0x20052),
    /// <summary>ftp server setting immediate changed request is failed</summary>
    CrWarning_SetFTPServerSetting_Result_NG = unchecked(0x20053),
    /// <summary>ftp server setting immediate changed request is failed, camera is busy</summary>
    CrWarning_SetFTPServerSetting_Result_DeviceBusy = unchecked(0x20054),

    /// <summary>Request of the FTPJobList obtainment is Success. (More than one result returned)</summary>
    CrWarning_RequestFTPJobList_Result_Success = unchecked(0x20055),
    /// <summary>Request of the FTPJobList obtainment is Failed. (Camera is busy)</summary>
    CrWarning_RequestFTPJobList_Result_DeviceBusy = unchecked(0x20056),
    /// <summary>Request of the FTPJobList obtainment is Failed. (Camera status error)</summary>
    CrWarning_RequestFTPJobList_Result_Error = unchecked(0x20057),

    /// <summary>ftp JobList Set is invalid.</summary>
    CrWarning_ControlFTPJobList_Set_Result_Invalid = unchecked(0x20058),
    /// <summary>ftp JobList Set is succeeded.</summary>
    CrWarning_ControlFTPJobList_Set_Result_OK = unchecked(0x20059),
    /// <summary>ftp JobList Set is failed. (Camera status error)</summary>
    CrWarning_ControlFTPJobList_Set_Result_NG = unchecked(0x2005A),
    /// <summary>ftp JobList Set is failed. (Camera is busy)</summary>
    CrWarning_ControlFTPJobList_Set_Result_DeviceBusy = unchecked(0x2005B),

    /// <summary>ftp JobList Delete is invalid.</summary>
    CrWarning_ControlFTPJobList_Delete_Result_Invalid = unchecked(0x2005C),
    /// <summary>ftp JobList Delete is succeeded.</summary>
    CrWarning_ControlFTPJobList_Delete_Result_OK = unchecked(0x2005D),
    /// <summary>ftp JobList Delete is failed. (Camera status error)</summary>
    CrWarning_ControlFTPJobList_Delete_Result_NG = unchecked(0x2005E),
    /// <summary>ftp JobList Delete is failed. (Camera is busy)</summary>
    CrWarning_ControlFTPJobList_Delete_Result_DeviceBusy = unchecked(0x2005F),

    /// <summary>ftp JobList Suspend is invalid.</summary>
    CrWarning_ControlFTPJobList_Suspend_Result_Invalid = unchecked(0x20060),
    /// <summary>ftp JobList Suspend is succeeded.</summary>
    CrWarning_ControlFTPJobList_Suspend_Result_OK = unchecked(0x20061),
    /// <summary>ftp JobList Suspend is failed. (Camera status error)</summary>
    CrWarning_ControlFTPJobList_Suspend_Result_NG = unchecked(0x20062),
    /// <summary>ftp JobList Suspend is failed. (Camera is busy)</summary>
    CrWarning_ControlFTPJobList_Suspend_Result_DeviceBusy = unchecked(0x20063),

    /// <summary>ftp JobList Resume is invalid.</summary>
    CrWarning_ControlFTPJobList_Resume_Result_Invalid = unchecked(0x20064),
    /// <summary>ftp JobList Resume is succeeded.</summary>
    CrWarning_ControlFTPJobList_Resume_Result_OK = unchecked(0x20065),
    /// <summary>ftp JobList Resume is failed. (Camera status error)</summary>
    CrWarning_ControlFTPJobList_Resume_Result_NG = unchecked(0x20066),
    /// <summary>ftp JobList Resume is failed. (Camera is busy)</summary>
    CrWarning_ControlFTPJobList_Resume_Result_DeviceBusy = unchecked(0x20067),

    /// <summary>HiSpeedCaptureRecordingOperation call is invalid.</summary>
    CrWarning_MovieRecordingOperation_Result_Invalid = unchecked(0x20068),
    /// <summary>HiSpeedCaptureRecordingOperation call is succeeded.</summary>
    CrWarning_MovieRecordingOperation_Result_OK = unchecked(0x20069),
    /// <summary>HiSpeedCaptureRecordingOperation call is failed. (Camera status error)</summary>
    CrWarning_MovieRecordingOperation_Result_NG = unchecked(0x2006A),

    /// <summary>FocalPositionCtrl call is invalid.</summary>
    CrWarning_FocusPosition_Result_Invalid = unchecked(0x2006B),
    /// <summary>FocalPositionCtrl call is succeeded.</summary>
    CrWarning_FocusPosition_Result_OK = unchecked(0x2006C),
    /// <summary>FocalPositionCtrl call is failed. (Camera status error)</summary>
    CrWarning_FocusPosition_Result_NG = unchecked(0x2006D),

    /// <summary>g_FTP_RequestFTPJobListControl_ResultExsitsAList (reserved for future use)</summary>
    CrWarning_Reserved1 = unchecked(0x2006E),

    /// <summary>prop FTP_ServerNameDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_FTP_ServerNameDisplayList = unchecked(0x2006F),
    /// <summary>prop FTP_UpLoadDirectoryDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_FTP_UpLoadDirectoryDisplayList = unchecked(0x20070),
    /// <summary>prop FTP_JobStatusDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_FTP_JobStatusDisplayList = unchecked(0x20071),
    /// <summary>prop ExposureIndexPreset1DisplayList is changed.</summary>
    CrWarning_DisplayListChanged_ExposureIndexPreset1DisplayList = unchecked(0x20072),

    /// <summary>prop ExposureIndexPreset(i)DisplayList (reserved for future use)</summary>
    CrWarning_Reserved3 = unchecked(0x20073),
    /// <summary>prop ExposureIndexPreset(i)DisplayList (reserved for future use)</summary>
    CrWarning_Reserved4 = unchecked(0x20074),
    /// <summary>prop ExposureIndexPreset(i)DisplayList (reserved for future use)</summary>
    CrWarning_Reserved5 = unchecked(0x20075),
    /// <summary>prop ExposureIndexPreset(i)DisplayList (reserved for future use)</summary>
    CrWarning_Reserved6 = unchecked(0x20076),

    /// <summary>prop IPTCMetadataDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_IPTCMetadataDisplayList = unchecked(0x20077),
    /// <summary>prop SubjectRecognitionAFDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_SubjectRecognitionAFDisplayList = unchecked(0x20078),
    /// <summary>prop BaseLook_MetaRecordSupportDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_BaseLook_MetaRecordSupportDisplayList = unchecked(0x20079),

    /// <summary>prop MediaProfile (slot 3) is changed.</summary>
    CrWarning_MediaProfileChanged_Slot3 = unchecked(0x2007A),

    /// <summary>Result of the CrCommandId_StartMonitoring/CrCommandId_StopMonitoring execution is error.</summary>
    CrWarning_ControlMonitoring_Result_Start_Failed = unchecked(0x2007B),
    /// <summary>Result of the CrCommandId_StopMonitoring execution is error.</summary>
    CrWarning_ControlMonitoring_Result_Stop_Failed = unchecked(0x2007C),
    /// <summary>Result of the CrCommandId_StartMonitoring/CrCommandId_StopMonitoring execution is invalid.</summary>
    CrWarning_ControlMonitoring_Result_Invalid = unchecked(0x2007D),
    /// <summary>Result of the CrCommandId_StartMonitoring/CrCommandId_StopMonitoring execution is system error.</summary>
    CrWarning_ControlMonitoring_Result_SystemError = unchecked(0x2007E),
    /// <summary>Result of the CrCommandId_StartMonitoring/CrCommandId_StopMonitoring execution is maximum number of simultaneous deliveries over.</summary>
    CrWarning_ControlMonitoring_Result_MaximumNumberSimultaneousDeliveries = unchecked(0x2007F),
    /// <summary>Result of the CrCommandId_StartMonitoring/CrCommandId_StopMonitoring execution is exclusive error.</summary>
    CrWarning_ControlMonitoring_Result_ExclusiveError = unchecked(0x20080),
    /// <summary>Result of the CrCommandId_StartMonitoring/CrCommandId_StopMonitoring execution is already started in different type error.</summary>
    CrWarning_ControlMonitoring_Result_AlreadyStartedInDifferentType = unchecked(0x20081),
    /// <summary>Result of the CrCommandId_StartMonitoring/CrCommandId_StopMonitoring execution is monitoring stopped by camera error.</summary>
    CrWarning_ControlMonitoring_Result_MonitoringStopped = unchecked(0x20082),
    /// <summary>Result of the CrCommandId_StartMonitoring/CrCommandId_StopMonitoring execution is invalid parameter.</summary>
    CrWarning_ControlMonitoring_Result_InvalidParameter = unchecked(0x20083),
    /// <summary>Result of the CrCommandId_StartMonitoring/CrCommandId_StopMonitoring execution is wifi is high temperature error.</summary>
    CrWarning_ControlMonitoring_Result_WifiHighTemperature = unchecked(0x20084),
    /// <summary>Result of the CrCommandId_StartMonitoring/CrCommandId_StopMonitoring execution is being streamed error.</summary>
    CrWarning_ControlMonitoring_Result_Streaming = unchecked(0x20085),

    /// <summary>Status changed by the control monitoring.</summary>
    CrWarning_ControlMonitoring_StatusChanged = unchecked(0x20086),
    /// <summary>Lost receiving by the control monitoring.</summary>
    CrWarning_ControlMonitoring_LostReceiving = unchecked(0x20087),

    /// <summary>Data acquision is completed.(Multiple return value.)</summary>
    CrWarning_RequestZoomAndFocusPreset_Result_Success = unchecked(0x20088),
    /// <summary>Data acquision is failed: Camera is busy.</summary>
    CrWarning_RequestZoomAndFocusPreset_Result_DeviceBusy = unchecked(0x20089),
    /// <summary>Data acquision is failed: Camera status error.</summary>
    CrWarning_RequestZoomAndFocusPreset_Result_Error = unchecked(0x2008A),

    /// <summary>ZoomAndFocusPresetChanged proper is changed.</summary>
    CrWarning_ZoomAndFocusPresetChanged = unchecked(0x2008B),

    /// <summary>
    /// CautionDisplay has a Warning prefix, while its neighbours 0x2008D and 0x2008E are Notify
    /// codes. Both prefixes share the same range, so only the name, not the value, tells a notice
    /// from a warning.
    /// </summary>
    CrWarning_CautionDisplay = unchecked(0x2008C),
    
    /// <summary>FTP transfere completed</summary>
    CrNotify_FTPTransferResult_Success = unchecked(0x2008D),
    
    /// <summary>FTP transfere failed</summary>
    CrNotify_FTPTransferResult_Failure = unchecked(0x2008E),
    
    /// <summary>
    /// The ZoomPosition results run from 0x2008F to 0x20092, with Invalid first and OK second. The
    /// two Reserved codes keep their values taken, so a new member that should not alias them
    /// starts after 0x20092.
    /// </summary>
    CrWarning_ZoomPosition_Result_Invalid = unchecked(0x2008F),
    CrWarning_ZoomPosition_Result_OK = unchecked(0x20090),
    /// <summary>
    /// Reserved1 and Reserved2 only hold codes. Nothing in this enum gives them a meaning.
    /// </summary>
    CrWarning_ZoomPosition_Result_Reserved1 = unchecked(0x20091),
    CrWarning_ZoomPosition_Result_Reserved2 = unchecked(0x20092),

    /// <summary>
    /// The RemoteTransfer results OK, NG and DeviceBusy take 0x20093 to 0x20095. They are Notify
    /// codes in the warning range, apart from the CrError_RemoteTransfer errors at 0x8D00 to
    /// 0x8D07. So a failure check by error range does not catch NG here.
    /// </summary>
    CrNotify_RemoteTransfer_Result_OK = unchecked(0x20093),
    CrNotify_RemoteTransfer_Result_NG = unchecked(0x20094),
    CrNotify_RemoteTransfer_Result_DeviceBusy = unchecked(0x20095),
    /// <summary>
    /// Changed_All, Changed_Add and Changed_Clear follow at 0x20096 to 0x20098.
    /// </summary>
    CrNotify_RemoteTransfer_Changed_All = unchecked(0x20096),
    CrNotify_RemoteTransfer_Changed_Add = unchecked(0x20097),
    CrNotify_RemoteTransfer_Changed_Clear = unchecked(0x20098),
    /// <summary>
    /// InProgress, Control_Stopped and Control_Canceled close the run at 0x20099 to 0x2009B.
    /// SetPostViewEnable OK continues at 0x2009C.
    /// </summary>
    CrNotify_RemoteTransfer_InProgress = unchecked(0x20099),
    CrNotify_RemoteTransfer_Control_Stopped = unchecked(0x2009A),
    CrNotify_RemoteTransfer_Control_Canceled = unchecked(0x2009B),

    /// <summary>Change of SetPostViewEnable result (OK)</summary>
    CrWarning_SetPostViewEnable_Result_OK = unchecked(0x2009C),
    /// <summary>Change of SetPostViewEnable result (NG)</summary>
    CrWarning_SetPostViewEnable_Result_NG = unchecked(0x2009D),

    /// <summary>prop CameraButtonFunctionCapabilityDisplayList is changeed</summary>
    CrWarning_DisplayListChanged_CameraButtonFunctionCapabilityDisplayList = unchecked(0x2009E),

    /// <summary>prop CameraLeverFunctionCapabilityDisplayList is changeed</summary>
    CrWarning_DisplayListChanged_CameraLeverFunctionCapabilityDisplayList = unchecked(0x2009F),

    /// <summary>prop CameraDialFunctionCapabilityDisplayList is changeed</summary>
    CrWarning_DisplayListChanged_CameraDialFunctionCapabilityDisplayList = unchecked(0x200A0),

    /// <summary>Playback operation for result is invalid.</summary>
    CrWarning_Playback_Result_Invalid = unchecked(0x200A1),
    /// <summary>Playback operation for completion of media recording.</summary>
    CrNotify_Playback_Result_NormalTermination = unchecked(0x200A2),
    /// <summary>The playback operation was interrupted due to operation of the camera.</summary>
    CrWarning_Playback_Result_CameraOperateTermination = unchecked(0x200A3),
    /// <summary>The playback operation was interrupted due to internal error of the camera.</summary>
    CrWarning_Playback_Result_SystemError = unchecked(0x200A4),
    /// <summary>The playback operation was interrupted due to temperature of the camera is high temperature.</summary>
    CrWarning_Playback_Result_HighTemperature = unchecked(0x200A5),
    /// <summary>The playback operation was interrupted due to eject media slot(s).</summary>
    CrWarning_Playback_Result_MediaRemoval = unchecked(0x200A6),
    /// <summary>The playback operation was interrupted due to error with the data on the media.</summary>
    CrWarning_Playback_Result_ContentsError = unchecked(0x200A7),
    /// <summary>The playback operation was interrupted since there is no response from the camera..</summary>
    CrWarning_Playback_Result_KeepAliveTimeout  = unchecked(0x200A8),
    /// <summary>Playback status changed.</summary>
    CrNotify_Playback_StatusChanged = unchecked(0x200A9),
    /// <summary>Complete playback stop.</summary>
    CrNotify_Playback_Result_StopComplete = unchecked(0x200AA),

    /// <summary>Playback start result (error)</summary>
    CrWarning_Playback_Result_Start_Fail = unchecked(0x200AB),
    /// <summary>Playback stop result (error)</summary>
    CrWarning_Playback_Result_Stop_Fail = unchecked(0x200AC),
    /// <summary>Playback Play result (error)</summary>
    CrWarning_Playback_Result_Play_Fail = unchecked(0x200AD),
    /// <summary>Playback Pause result (error)</summary>
    CrWarning_Playback_Result_Pause_Fail = unchecked(0x200AE),
    /// <summary>Acquisition completion of playback information</summary>
    CrNotify_Playback_Result_PlaybackInfo_Success = unchecked(0x200AF),
    /// <summary>Acquisition error of playback information</summary>
    CrWarning_Playback_Result_PlaybackInfo_Error = unchecked(0x200B0),

    /// <summary>Precheck process is complete (OK).</summary>
    CrNotify_RemoteFirmware_Precheck_OK = unchecked(0x200B1),
    /// <summary>Precheck process is complete (NG).</summary>
    CrNotify_RemoteFirmware_Precheck_NG = unchecked(0x200B2),

    /// <summary>Firmware update event (downloading or packing progress).</summary>
    CrNotify_RemoteFirmware_UpdateEvent = unchecked(0x200B3),

    /// <summary>Getting information request is failed.</summary>
    CrNotify_RemoteFirmware_GetUpdaterInfo_Request_NG = unchecked(0x200B4),
    /// <summary>Getting information is completed.</summary>
    CrNotify_RemoteFirmware_GetUpdaterInfo_OK = unchecked(0x200B5),
    /// <summary>Getting information is failed.</summary>
    CrNotify_RemoteFirmware_GetUpdaterInfo_NG = unchecked(0x200B6),

    /// <summary>Uploading is success.</summary>
    CrNotify_RemoteFirmware_Upload_OK = unchecked(0x200B7),
    /// <summary>Uploading is failed.</summary>
    CrNotify_RemoteFirmware_Upload_NG = unchecked(0x200B8),
    /// <summary>Uploading rate.</summary>
    CrNotify_RemoteFirmware_Upload_Rate = unchecked(0x200B9),

    /// <summary>Update is success.</summary>
    CrNotify_RemoteFirmware_Update_OK = unchecked(0x200BA),
    /// <summary>Update is failed.</summary>
    CrNotify_RemoteFirmware_Update_NG = unchecked(0x200BB),

    /// <summary>Error occurred in monitoring control result.</summary>
    CrWarning_ControlMonitoring_ErrorOccurred = unchecked(0x200BC),

    /// <summary>Liveview alteration operation is enabled.</summary>
    CrNotify_LiveView_Alt_Ready = unchecked(0x200BD),
    
    /// <summary>prop TargetStreamingDestinationSelectDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_TargetStreamingDestinationSelectDisplayList = unchecked(0x200BE),

    /// <summary>prop CustomGridLineFileNameDisplayList is changed.</summary>
    CrWarning_DisplayListChanged_CustomGridLineFileNameDisplayList = unchecked(0x200BF),
    
    /// <summary>prop Reserved28 (reserved for future use)</summary>
    CrWarning_DisplayListChanged_Reserved28 = unchecked(0x200C0),
    /// <summary>prop Reserved29 (reserved for future use)</summary>
    CrWarning_DisplayListChanged_Reserved29 = unchecked(0x200C1),
    /// <summary>prop Reserved30 (reserved for future use)</summary>
    CrWarning_DisplayListChanged_Reserved30 = unchecked(0x200C2),
    /// <summary>prop Reserved31 (reserved for future use)</summary>
    CrWarning_DisplayListChanged_Reserved31 = unchecked(0x200C3),
    /// <summary>Warning: Still image store destination is changed.</summary>
    CrWarning_StillImageStoreDestinationChange = unchecked(0x200C4),
    /// <summary>Warning: Movie store destination is changed.</summary>
    CrWarning_MovieStoreDestinationChange = unchecked(0x200C5),

    /// <summary>Warning: Unknown warning</summary>
    CrWarningExt_Unknown = unchecked(0x60000),
    /// <summary>Warning: AFStatus change</summary>
    CrWarningExt_AFStatus = unchecked(0x60001),

    /// <summary>Warning: Operation result</summary>
    CrWarningExt_OperationResults = unchecked(0x60002),
    /// <summary>Warning: Operation invalid</summary>
    CrWarningExt_OperationInvalid = unchecked(0x60003),
    /// <summary>Warning: control PTZ and Focus result</summary>
    CrWarningExt_ControlPTZFResult = unchecked(0x60004),
    /// <summary>Warning: PTZF preset clear result</summary>
    CrWarningExt_PresetPTZFClear = unchecked(0x60005),
    /// <summary>Warning: PTZF preset set result</summary>
    CrWarningExt_PresetPTZFSet = unchecked(0x60006),
    /// <summary>Warning: PTZF preset event</summary>
    CrWarningExt_PresetPTZFEvent = unchecked(0x60007),
    /// <summary>Warning: Time zone setting request result</summary>
    CrWarningExt_RequestTimeZoneSetting = unchecked(0x60008),
    /// <summary>Warning: Time zone setting result</summary>
    CrWarningExt_SetTimeZoneSetting = unchecked(0x60009),
    /// <summary>Warning: EFraming execution result</summary>
    CrWarningExt_ExecuteEFraming = unchecked(0x6000A),
    /// <summary>Warning: Request to stream setting list result</summary>
    CrWarningExt_RequestStreamSettingList = unchecked(0x6000B),
    /// <summary>Warning: Set stream setting list result</summary>
    CrWarningExt_SetStreamSettingList = unchecked(0x6000C),
    /// <summary>Warning: Delete content result</summary>
    CrWarningExt_DeleteContent = unchecked(0x6000D),
    /// <summary>Warning: Upload scene file result</summary>
    CrWarningExt_UploadSceneFile = unchecked(0x6000E),
    /// <summary>Warning: Download scene file result</summary>
    CrWarningExt_DownloadSceneFile = unchecked(0x6000F),
    /// <summary>Warning: Upload custom grid line file result</summary>
    CrWarningExt_UploadCustomGridLineFile = unchecked(0x60010),
  }

  /// <summary> [Obsolate] exposure control type </summary>
  public enum CrExposureCtrlType : byte
  {
    /// <summary>PASM mode</summary>
    CrExposureCtrlType_PASMMode = 1,
    /// <summary>Flesible exposure mode</summary>
    CrExposureCtrlType_FlexibleExposureMode = 2,
  }

  /// <summary>Property for the exposure program mode.</summary>
  public enum CrExposureProgram : uint
  {
    /// <summary>Manual exposure program.</summary>
    CrExposure_M_Manual = 0x00000001,       // M Manual
    /// <summary>Program auto exposure program.</summary>
    CrExposure_P_Auto = 0x00000002,         // P AUTO
    /// <summary>Aperature-priority auto exposure program.</summary>
    CrExposure_A_AperturePriority = 0x00000003,     // A
    /// <summary>Shutter-speed-priority auto exposure program.</summary>
    CrExposure_S_ShutterSpeedPriority = 0x00000004,     // S
    /// <summary>TBD.</summary>
    CrExposure_Program_Creative = 0x00000005,        // Creative
    /// <summary>TBD.</summary>
    CrExposure_Program_Action = 0x00000006,         // Action
    /// <summary>TBD.</summary>
    CrExposure_Portrait = 0x00000007,          // Portrait

    /// <summary>Auto exposure program.</summary>
    CrExposure_Auto = 0x00008000,    // Intelligent Auto
    /// <summary>TBD.</summary>
    CrExposure_Auto_Plus = 0x00008001,          // Super Auto
    /// <summary>Variable Program auto exposure program.</summary>
    CrExposure_P_A = 0x00008002,            // P_A
    /// <summary>Variable Program auto exposure program.</summary>
    CrExposure_P_S = 0x00008003,            // P_S
    /// <summary>TBD.</summary>
    CrExposure_Sports_Action = 0x00008004,      // Sports Action
    /// <summary>TBD.</summary>
    CrExposure_Sprots_Action = 0x00008004,      // Sprots Action Help=Sports Action
    /// <summary>TBD.</summary>
    CrExposure_Sunset = 0x00008005,         // Sunset
    /// <summary>Scene mode/TBD.</summary>
    CrExposure_Night = 0x00008006,          // Night Scene or Twilight
    /// <summary>Scene mode/TBD.</summary>
    CrExposure_Landscape = 0x00008007,          // Landscape
    /// <summary>Scene mode/TBD.</summary>
    CrExposure_Macro = 0x00008008,          // Macro
    /// <summary>Scene mode/TBD.</summary>
    CrExposure_HandheldTwilight = 0x00008009,       // Handheld Twilight
    /// <summary>Scene mode/TBD.</summary>
    CrExposure_NightPortrait = 0x0000800A,      // Night View/Portrait
    /// <summary>Scene mode/TBD.</summary>
    CrExposure_AntiMotionBlur = 0x0000800B,     // Anti Motion Blur
    /// <summary>Scene mode/TBD.</summary>
    CrExposure_Pet = 0x0000800C,            // Peet
    /// <summary>Scene mode/TBD.</summary>
    CrExposure_Gourmet = 0x0000800D,            // Gourmet
    /// <summary>Scene mode/TBD.</summary>
    CrExposure_Fireworks = 0x0000800E,          // Fireworks
    /// <summary>Scene mode/TBD.</summary>
    CrExposure_HighSensitivity = 0x0000800F,        // High Sensitivity
    /// <summary>TBD.</summary>
    CrExposure_MemoryRecall = 0x00008020,       // Movie SQ(N=4,5,6)
    /// <summary>Variable Continue shooting exposure program (number of frames 8).</summary>
    CrExposure_ContinuousPriority_AE_8pics = 0x00008031,
    /// <summary>Variable Continue shooting exposure program (number of frames 10).</summary>
    CrExposure_ContinuousPriority_AE_10pics = 0x00008032,
    /// <summary>Variable Continue shooting exposure program (number of frames 12).</summary>
    CrExposure_ContinuousPriority_AE_12pics = 0x00008033,
    /// <summary>Panoramic exposure program (3D).</summary>
    CrExposure_3D_SweepPanorama = 0x00008040,
    /// <summary>Panoramic exposure program (2D).</summary>
    CrExposure_SweepPanorama = 0x00008041,
    /// <summary>Variable Movie exposure program.</summary>
    CrExposure_Movie_P = 0x00008050,
    /// <summary>Variable Movie exposure program.</summary>
    CrExposure_Movie_A = 0x00008051,
    /// <summary>Variable Movie exposure program.</summary>
    CrExposure_Movie_S = 0x00008052,
    /// <summary>Variable Movie exposure program.</summary>
    CrExposure_Movie_M = 0x00008053,
    /// <summary>Variable Movie exposure program.</summary>
    CrExposure_Movie_Auto = 0x00008054,
    /// <summary>Variable Movie exposure program.</summary>
    CrExposure_Movie_F = 0x00008055,
    /// <summary>Variable Movie exposure program (SQ).</summary>
    CrExposure_Movie_SQMotion_P = 0x00008059,
    /// <summary>Variable Movie exposure program (SQ).</summary>
    CrExposure_Movie_SQMotion_A = 0x0000805A,
    /// <summary>Variable Movie exposure program (SQ).</summary>
    CrExposure_Movie_SQMotion_S = 0x0000805B,
    /// <summary>Variable Movie exposure program (SQ).</summary>
    CrExposure_Movie_SQMotion_M = 0x0000805C,
    /// <summary>Variable Movie exposure program (SQ).</summary>
    CrExposure_Movie_SQMotion_AUTO = 0x0000805D,
    /// <summary>Variable Movie exposure program (SQ).</summary>
    CrExposure_Movie_SQMotion_F = 0x0000805E,
    /// <summary>Flash Off exposure program.</summary>
    CrExposure_Flash_Off = 0x00008060,          // Flash Off
    /// <summary>Picture Effect exposure program.</summary>
    CrExposure_PictureEffect = 0x00008070,      // Picture Effect
    /// <summary>Variable Hi Frame Rate exposure program.</summary>
    CrExposure_HiFrameRate_P = 0x00008080,      // Hi Frame Rate P
    /// <summary>Variable Hi Frame Rate exposure program.</summary>
    CrExposure_HiFrameRate_A = 0x00008081,      // Hi Frame Rate A
    /// <summary>Variable Hi Frame Rate exposure program.</summary>
    CrExposure_HiFrameRate_S = 0x00008082,      // Hi Frame Rate S
    /// <summary>Variable Hi Frame Rate exposure program.</summary>
    CrExposure_HiFrameRate_M = 0x00008083,      // Hi Frame Rate M
    /// <summary>Variable</summary>
    CrExposure_SQMotion_P = 0x00008084,         // SQ Motion P (not use)
    /// <summary>Variable</summary>
    CrExposure_SQMotion_A = 0x00008085,         // SQ Motion A (not use)
    /// <summary>Variable</summary>
    CrExposure_SQMotion_S = 0x00008086,         // SQ Motion S (not use)
    /// <summary>Variable</summary>
    CrExposure_SQMotion_M = 0x00008087,         // SQ Motion M (not use)
    /// <summary>TBD.</summary>
    CrExposure_MOVIE = 0x00008088,           // MOVIE
    /// <summary>TBD.</summary>
    CrExposure_STILL = 0x00008089,           // STILL
    /// <summary>
    /// This name and F_MovieOrSQMotion below are both 0x808A. Parsing either name gives the same
    /// value, but formatting the value may give either name. A switch may list only one of them.
    /// </summary>
    CrExposure_Movie_F_Mode = 0x0000808A,           // Movie!MovieOrSQMotion(FMode)
    CrExposure_F_MovieOrSQMotion = 0x0000808A,           // MovieOrSQMotion(FMode)
    /// <summary>Variable exporu-efu Rec exposure program.</summary>
    CrExposure_Movie_IntervalRec_F = 0x00008092,
    /// <summary>Variable exporu-efu Rec exposure program.</summary>
    CrExposure_Movie_IntervalRec_P = 0x00008093,
    /// <summary>Variable exporu-efu Rec exposure program.</summary>
    CrExposure_Movie_IntervalRec_A = 0x00008094,
    /// <summary>Variable exporu-efu Rec exposure program.</summary>
    CrExposure_Movie_IntervalRec_S = 0x00008095,
    /// <summary>Variable exporu-efu Rec exposure program.</summary>
    CrExposure_Movie_IntervalRec_M = 0x00008096,
    /// <summary>Variable exporu-efu Rec exposure program.</summary>
    CrExposure_Movie_IntervalRec_AUTO = 0x00008097,
  }

  /// <summary>Property for the exposure program mode.</summary>
  public enum CrExposureStep : ushort
  {
    /// <summary>
    /// Zero is the only named step, so a default-initialized field reads as Invalid. Every real
    /// step arrives as an unnamed ushort cast.
    /// </summary>
    CrExposureStep_Invalid   = 0,            // invalid step
  }

  /// <summary>Console interface mode</summary>
  public enum CrExtendedInterfaceMode : byte
  {
    /// <summary>Console Interface mode off</summary>
    CrExtendedInterfaceMode_Off = 1,
    /// <summary>Console Interface mode on</summary>
    CrExtendedInterfaceMode_On = 2,
  }

  /// <summary>
  /// Backed by ulong because Nothing needs all 64 bits. A long or uint base could not hold
  /// 0xFFFFFFFFFFFFFFFF.
  /// </summary>
  public enum CrExtendedShutterSpeed : ulong
  {
    /// <summary>
    /// Bulb is zero, so a default-initialized value reads as Bulb, not as Nothing.
    /// </summary>
    CrExtendedShutterSpeed_Bulb = 0,
    /// <summary>
    /// Equal to ulong.MaxValue. Any other value passes through as a cast speed with no name.
    /// </summary>
    CrExtendedShutterSpeed_Nothing = 0xFFFFFFFFFFFFFFFF,
  }

  /// <summary> Auto FTP transfer </summary>
  public enum CrFTPAutoTransfer : byte
  {
    /// <summary>Off</summary>
    CrFTPAutoTransfer_Off = 1,
    /// <summary>On</summary>
    CrFTPAutoTransfer_On = 2,
  }

  /// <summary> Auto FTP transfer target </summary>
  public enum CrFTPAutoTransferTarget : byte
  {
    /// <summary>For still image</summary>
    CrFTPAutoTransferTarget_StillOnly = 1,
    /// <summary>For movie.</summary>
    CrFTPAutoTransferTarget_MovieOnly = 2,
    /// <summary>For both still image and movie.</summary>
    CrFTPAutoTransferTarget_StillAndMovie = 3,
  }

  /// <summary>
  /// Values start at 1, so zero, the default of an unset field, matches no name.
  /// </summary>
  public enum CrFTPAutoTransferTargetMovie : byte
  {
    /// <summary>All</summary>
    CrFTPAutoTransferTargetMovie_All = 1,
    /// <summary>Only ShotMark</summary>
    CrFTPAutoTransferTargetMovie_OnlyShotMark = 2,
    /// <summary>Protect only</summary>
    CrFTPAutoTransferTargetMovie_ProtectOnly = 3,
  }

  /// <summary>
  /// Same scheme as the movie target enum: All is 1, and zero has no name.
  /// </summary>
  public enum CrFTPAutoTransferTargetStill : byte
  {
    /// <summary>All</summary>
    CrFTPAutoTransferTargetStill_All = 1,
    /// <summary>Protect only</summary>
    CrFTPAutoTransferTargetStill_ProtectOnly = 2,
  }

  /// <summary>
  /// Unknown is listed first but is 65535, ushort.MaxValue. The others run from 0 to 24 without
  /// gaps, and since each value is explicit, declaration order does not change them. NoError is 0,
  /// so an unset field reads as no error rather than Unknown.
  /// </summary>
  public enum CrFTPConnectionErrorInfo : ushort
  {
    /// <summary>Unknown error.</summary>
    CrFTPConnectionErrorInfo_Unknown = 65535,
    /// <summary>No error</summary>
    CrFTPConnectionErrorInfo_NoError = 0,
    /// <summary>Camera system error</summary>
    CrFTPConnectionErrorInfo_CameraSystemError = 1,
    /// <summary>Wireless LAN hardware error</summary>
    CrFTPConnectionErrorInfo_WiFi_HardwareError = 2,
    /// <summary>Wired LAN hardware error</summary>
    CrFTPConnectionErrorInfo_WiredLAN_HardwareError = 3,
    /// <summary>Access point unregistered error</summary>
    CrFTPConnectionErrorInfo_AP_NotReg = 4,
    /// <summary>Error in accessing the access point</summary>
    CrFTPConnectionErrorInfo_AP_NotFound = 5,
    /// <summary>Connection error to the access point</summary>
    CrFTPConnectionErrorInfo_AP_ConnectionError = 6,
    /// <summary>Authentication error of the access point</summary>
    CrFTPConnectionErrorInfo_AP_PasswordError = 7,
    /// <summary>WEP encryption key error or static IP address setting error</summary>
    CrFTPConnectionErrorInfo_InvalidKeyError_WEP_StaticIPAddrSettingError = 8,
    /// <summary>WEP encryption key error or IP address error by DHCP</summary>
    CrFTPConnectionErrorInfo_InvalidKeyError_WEP_IPAddrAcquisitionError = 9,
    /// <summary>IP address aquisition error by DHCP</summary>
    CrFTPConnectionErrorInfo_DHCP_IPAddrAcquisitionError = 10,
    /// <summary>IP address aquisition error by DNS</summary>
    CrFTPConnectionErrorInfo_DNS_IPAddrAcquisitionError = 11,
    /// <summary>
    /// Takes 12, between the DNS error at 11 and the LAN cable error at 13.
    /// </summary>
    CrFTPConnectionErrorInfo_AirplaneModeON = 12,
    /// <summary>Wired LAN cable error</summary>
    CrFTPConnectionErrorInfo_LANCableError = 13,
    /// <summary>FTP server setting is not set.</summary>
    CrFTPConnectionErrorInfo_FTPServerSettingNotSet = 14,
    /// <summary>FTP server setting error</summary>
    CrFTPConnectionErrorInfo_FTPServerSettingError = 15,
    /// <summary>FTP server disconnection error</summary>
    CrFTPConnectionErrorInfo_FTPServerSevered = 16,
    /// <summary>Unmatch error of authentication certificate</summary>
    CrFTPConnectionErrorInfo_CertificateError = 17,
    /// <summary>Folder creation error</summary>
    CrFTPConnectionErrorInfo_DirectoryCreateError = 18,
    /// <summary>Excess cative FTP authentication error or full connection error</summary>
    CrFTPConnectionErrorInfo_AuthorityError_FTPServerOverCapacity = 19,
    /// <summary>Cannot recognize the USB adapter error</summary>
    CrFTPConnectionErrorInfo_CantRecognizeUSBAdapter = 20,
    /// <summary>Cannot recognize the USB device error</summary>
    CrFTPConnectionErrorInfo_CantRecognizeUSBDevice = 21,
    /// <summary>The thing that the USB device is to finish the preparation of  communication pleases confirm that it is communication. </summary>
    CrFTPConnectionErrorInfo_CheckConnectDevice = 22,
    /// <summary>Error in connection or authentication with the FTP server.</summary>
    CrFTPConnectionErrorInfo_Reconnecting_FailedConnectServer = 23,
    /// <summary>Error in Transfer process due to suspended/stopped transfer.</summary>
    CrFTPConnectionErrorInfo_Reconnecting_CantTransfer = 24,
  }

  /// <summary>
  /// Starts at 1 like the other byte FTP enums, so zero has no name.
  /// </summary>
  public enum CrFTPConnectionStatus : byte
  {
    /// <summary>In connection.</summary>
    CrFTPConnectionStatus_Connecting = 1,
    /// <summary>Connected.</summary>
    CrFTPConnectionStatus_Connected = 2,
    /// <summary>Connected with the server error.</summary>
    CrFTPConnectionStatus_Connected_ServerError = 3,
    /// <summary>Error in connection.</summary>
    CrFTPConnectionStatus_ConnectionError = 4,
  }

  /// <summary>FTP function.</summary>
  public enum CrFTPFunction : byte
  {
    /// <summary>Off</summary>
    CrFTPFunction_Off = 1,
    /// <summary>On</summary>
    CrFTPFunction_On = 2,
  }

  /// <summary>
  /// sbyte-backed, unlike the byte-backed FTP settings, so it holds -128 to 127. Only 0 to 2 are
  /// named.
  /// </summary>
  public enum CrFTPJobCompleteAction : sbyte
  {
    /// <summary>
    /// Invalid is 0, the default, so a CrFTPJobSetting whose compJobAction is never assigned
    /// carries Invalid.
    /// </summary>
    CrFTPJobCompleteAction_Invalid = 0,
    /// <summary>
    /// NoAction and DeleteFile have the same values as in CrFTPJobDeleteAction, but the types
    /// differ, so moving a value between them needs a cast.
    /// </summary>
    CrFTPJobCompleteAction_NoAction = 1,
    CrFTPJobCompleteAction_DeleteFile = 2,
  }

  /// <summary>
  /// Numbering starts at 2. Since 0 and 1 have no name, a default-valued field matches none of
  /// these.
  /// </summary>
  public enum CrFTPJobControlType : uint
  {
    CrFTPJobControlType_Delete = 2,
    CrFTPJobControlType_Suspend = 3,
    CrFTPJobControlType_Resume = 4,
  }

  /// <summary>
  /// Mirrors CrFTPJobCompleteAction: sbyte, Invalid at 0, then NoAction at 1 and DeleteFile at 2.
  /// </summary>
  public enum CrFTPJobDeleteAction : sbyte
  {
    /// <summary>
    /// A CrFTPJobSetting whose deleteJobAction is never assigned carries this Invalid value.
    /// </summary>
    CrFTPJobDeleteAction_Invalid = 0,
    CrFTPJobDeleteAction_NoAction = 1,
    CrFTPJobDeleteAction_DeleteFile = 2,
  }

  /// <summary>
  /// Individual is 0, so an unset value selects single-job deletion, not All or FinishedAll.
  /// </summary>
  public enum CrFTPJobDeleteType : uint
  {
    /// <summary>Individual specification</summary>
    CrFTPJobDeleteType_Individual = 0,
    /// <summary>Specify all</summary>
    CrFTPJobDeleteType_All = 1,
    /// <summary>All completed</summary>
    CrFTPJobDeleteType_FinishedAll = 2,
  }

  /// <summary>FTP job slot ID.</summary>
  public enum CrFTPJobSlotId : int
  {
    /// <summary>
    /// int-backed, and zero is Invalid, so a default-initialized slot ID names no slot. The real
    /// slots are 1 to 3.
    /// </summary>
    CrFTPJobSlotId_Invalid = 0,
    /// <summary>Front side of a slot.</summary>
    CrFTPJobSlotId_Slot1 = 1,
    /// <summary>Rear side of a slot.</summary>
    CrFTPJobSlotId_Slot2 = 2,
    /// <summary>Additional slot.</summary>
    CrFTPJobSlotId_Slot3 = 3,
  }
}
