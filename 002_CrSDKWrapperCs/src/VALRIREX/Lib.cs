/*
 * Bridges the native camera library through P/Invoke. Lib holds the Cdecl delegate types that
 * carry the library's 19 notifications, the sequential-layout structures that native calls fill or
 * read, and three static entry points. Init and Release turn the native int result into a bool
 * through Error.IsSucceed. EnumCameraObjects first asks for a count, then reuses one unmanaged
 * buffer to fetch each camera's CWCameraObjectInfo and copies it into a CrCameraObjectInfo. It
 * frees the buffer and the native camera list on every exit from the loop. All native calls go
 * through the private NativeMethods declarations.
 */
using System;
using System.Runtime.InteropServices;

// Must preserved namespace name for Wrapper DLL
namespace VALRIREX
{
	/* Lib class
	 *
	 * SDK initialization, camera enumeration, the callback delegates of CWConnect
	 * and the structures that CameraDevice marshals with the native library.
	 * Strings in the structures are inline buffers (no pointers to free).
	 */
	public static class Lib
	{
		// --------------------
		// Callback delegates (CWConnect order cb1 ... cb19)
		// --------------------

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnConnected(DeviceConnectionVersion version);	// cb1
		/// <summary>
		/// Each delegate type here has a virtual of the same name and parameters in
		/// IDeviceCallback. The Cdecl attribute fixes how the native side pushes arguments and who
		/// cleans the stack. An instance handed to native code must stay referenced for as long as
		/// the library may call it; otherwise the garbage collector can reclaim it, and the next
		/// callback lands in freed code.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnDisconnected(UInt32 error);	// cb2
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnPropertyChanged();	// cb3
		/// <summary>
		/// num and the codes pointer arrive unmarshalled, so the receiver reads the memory behind
		/// codes itself.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnPropertyChangedCodes(UInt32 num, IntPtr codes);	// cb4
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnLvPropertyChanged();	// cb5
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnLvPropertyChangedCodes(UInt32 num, IntPtr codes);	// cb6
		/// <summary>
		/// filename is a raw pointer with no string marshalling declared, so the receiver chooses
		/// the encoding when it reads it.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnCompleteDownload(IntPtr filename, UInt32 type);	// cb7
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnNotifyContentsTransfer(UInt32 notify, UInt32 handle, IntPtr filename);	// cb8
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnWarning(UInt32 warning);	// cb9
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnError(UInt32 error);	// cb10
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnWarningExt(UInt32 warning, Int32 param1, Int32 param2, Int32 param3);	// cb11
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnNotifyFTPTransferResult(UInt32 notify, UInt32 success, UInt32 fail);	// cb12
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnNotifyRemoteTransferResult_file(UInt32 notify, UInt32 per, IntPtr filename);	// cb13
		/// <summary>
		/// The block size is UInt64 here, wider than any managed array length.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnNotifyRemoteTransferResult_data(UInt32 notify, UInt32 per, IntPtr data, UInt64 size);	// cb14
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnNotifyRemoteTransferContentsListChanged(UInt32 notify, UInt32 slotNumber, UInt32 addSize);	// cb15
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnNotifyRemoteFirmwareUpdateResult(UInt32 notify, IntPtr param);	// cb16
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnReceivePlaybackTimeCode(UInt32 timeCode);	// cb17
		/// <summary>
		/// Here the data size is a signed Int32 rather than the UInt64 of cb14.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnReceivePlaybackData(byte mediaType, Int32 dataSize, IntPtr data, Int64 pts, Int64 dts, Int32 param1, Int32 param2);	// cb18
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnNotifyMonitorUpdated(UInt32 type, UInt32 frameNo);	// cb19

		// --------------------
		// Structures
		// --------------------

		/** @brief Camera found by EnumCameraObjects (strings UTF-16). */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWCameraObjectInfo
		{
			/// <summary>
			/// With CharSet.Unicode, each ByValTStr buffer with SizeConst 256 holds 256 two-byte
			/// characters, 512 bytes, inline in the struct, and the managed string ends at the
			/// first null. EnumCameraObjects copies every field one to one into CrCameraObjectInfo.
			/// </summary>
			public UInt32 nNameSize;
			public UInt32 nModelSize;
			public UInt32 nIdSize;
			public UInt32 nIdType;
			public UInt32 nConnectionStatus;
			public UInt32 nSSHsupport;
			/// <summary>
			/// usbPid follows six UInt32 fields at offset 24, and the string buffers, aligned to
			/// two bytes, start right after it at 26; the native struct must use the same packing.
			/// </summary>
			public Int16 usbPid;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string szName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string szModel;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string szConnectionTypeName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string szAdaptorName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string szGuid;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string szPairingNecessity;
			/// <summary>
			/// 640 raw bytes copied without conversion; nIdSize and nIdType are separate fields and
			/// are not applied to this array here.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 640)]
			public byte[] byArrId;
		}

		/** @brief Device property.

		 currentValue holds the value as UInt64 (signed types sign-extended), values the first valuesSize possible values,
		 currentStr a string property as a length character (text length + 1) followed by the text (UTF-16).
		 */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWDeviceProperty
		{
			/// <summary>
			/// currentValue is a UInt64 at offset 8, so the struct is eight-byte aligned:
			/// enableFlag sits at 16, valuesSize at 20 and values at 24. CWDevPropToCrDevProp reads
			/// it back with BoxValue. For example, an Int16 of -1 arrives as 0xFFFFFFFFFFFFFFFF,
			/// and the unchecked Int16 cast yields -1 again.
			/// </summary>
			public UInt32 code;
			public UInt32 valueType;
			public UInt64 currentValue;
			public Int32 enableFlag;
			/// <summary>
			/// The converter stops at the smaller of valuesSize and values.Length, so a count above
			/// 128 is cut to 128 and never reads past the array.
			/// </summary>
			public UInt32 valuesSize;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
			public UInt64[] values;
			/// <summary>
			/// A string property such as abc arrives as a length character of 4 followed by abc.
			/// The converter drops that first character with Substring(1) and turns a null or empty
			/// buffer into an empty string. For a string property, the numeric currentValue and
			/// values are not converted at all.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string currentStr;
		}

		/** @brief Live view property. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWLiveViewProperty
		{
			/// <summary>
			/// Same first four fields and offsets as CWDeviceProperty, with no value list;
			/// CWLvPropToCrLvProp boxes only currentValue.
			/// </summary>
			public UInt32 code;
			public UInt32 valueType;
			public UInt64 currentValue;
			public Int32 enableFlag;
		}

		/** @brief Live view image information. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWImageInfo
		{
			/// <summary>
			/// Three UInt32 fields, twelve bytes with no padding; CrImageInfo has the same three
			/// fields.
			/// </summary>
			public UInt32 width;
			public UInt32 height;
			public UInt32 bufferSize;
		}

		/** @brief Date folder. */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWMtpFolderInfo
		{
			/// <summary>
			/// folderName starts at offset 4 as a 256-character UTF-16 buffer.
			/// </summary>
			public UInt32 handle;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string folderName;
		}

		/** @brief Contents detail information. */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWMtpContentsInfo
		{
			/// <summary>
			/// contentSize at offset 8 is naturally aligned after the two UInt32 handles; the
			/// managed CrMtpContentsInfo calls dateChar dateStr.
			/// </summary>
			public UInt32 handle;
			public UInt32 parentFolderHandle;
			public UInt64 contentSize;
			public UInt32 width;
			public UInt32 height;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string dateChar;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string fileName;
		}

		/** @brief Display string list element (displayString UTF-8, displayStringSize with the terminator). */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWDisplayStringListInfo
		{
			/// <summary>
			/// displayString stays as 256 raw bytes, so decoding it as UTF-8 is left to the reader;
			/// a displayStringSize of 4 for a three-letter string means three text bytes plus the
			/// terminator.
			/// </summary>
			public CrDataType dataType;
			public CrDisplayStringType listType;
			public UInt64 value;
			public UInt32 displayStringSize;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
			public byte[] displayString;
		}

		/** @brief Media profile. */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWMediaProfileInfo
		{
			/// <summary>
			/// Seventeen inline 256-character UTF-16 buffers take 17 × 512 = 8704 bytes before
			/// umid.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string contentName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string contentUrl;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string contentType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string contentFrameRate;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string contentAspectRatio;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string contentChannel;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string contentVideoType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string contentAudioType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string thumbnailUrl;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string proxyUrl;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string proxyType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string proxyFrameRate;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string proxyAspectRatio;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string proxyChannel;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string proxyVideoType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string proxyAudioType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string metaUrl;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] umid;
			public UInt32 duration;
			public UInt32 restrictionFrame;
			/// <summary>
			/// A byte keeps this flag one byte wide; a plain bool field in a sequential struct
			/// would marshal as a four-byte value and shift nothing after it but the struct size.
			/// </summary>
			public byte isTrimingAvailable;
		}

		/** @brief Lens information. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWLensInformation
		{
			public CrLensInformationType type;
			public UInt16 dataVersion;
			public UInt32 normalizedValue;
			public UInt32 focusPosition;
		}

		/** @brief FTP server setting (xxxLength: text length + 1, 0 when empty). */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWFTPServerSetting
		{
			/// <summary>
			/// byte and UInt16 fields mix here, so sequential layout pads. serverId sits at 0 and
			/// displayNameLength at 4. serviceType at 6 is followed by one padding byte, so
			/// hostNameLength starts at 8. The strings begin at offset 26 after
			/// rootCertificateErrorSetting at 25. The native struct must use the same default
			/// packing.
			/// </summary>
			public UInt32 serverId;
			public UInt16 displayNameLength;
			public byte serviceType;
			/// <summary>
			/// For a host name of ftp, hostNameLength is 4: three characters plus one.
			/// </summary>
			public UInt16 hostNameLength;
			public UInt16 portNumber;
			public UInt16 userNameLength;
			public byte passwordExists;
			public UInt16 passwordLength;
			public byte passiveMode;
			public UInt16 destinationDirLength;
			public byte secureProtocol;
			public byte directoryHierarchyType;
			public byte overwriteType;
			public byte rootCertificateErrorSetting;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string displayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string hostName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string userName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string destinationDir;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string password;
		}

		/** @brief Operation result supported information. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWOperationResultSupportedInfo
		{
			public UInt32 api;
			public UInt32 code;
		}

		/** @brief FTP job. */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWFTPJobInfo
		{
			/// <summary>
			/// slotId and jobStatus are signed Int32 values here. fileSize begins at offset 24,
			/// after chunkNum at 16 and four bytes of padding that the UInt64 alignment requires.
			/// </summary>
			public UInt32 serverId;
			public UInt32 jobId;
			public Int32 slotId;
			public Int32 jobStatus;
			public UInt32 chunkNum;
			public UInt64 fileSize;
			public UInt64 transferSize;
			/// <summary>
			/// Each name is preceded by its own UInt16 length, so the three length-and-buffer pairs
			/// interleave rather than sitting in one block as in CWFTPServerSetting.
			/// </summary>
			public UInt16 clipNameLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string clipName;
			public UInt16 mainNameLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string mainName;
			public UInt16 metaNameLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string metaName;
		}

		/** @brief FTP job to add. */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWFTPJobSetting
		{
			/// <summary>
			/// The order is the native one and differs from CrFTPJobSetting: clipPath and its
			/// length come last here, after the two one-byte actions.
			/// </summary>
			public UInt32 trimType;
			public UInt32 serverId;
			public Int32 slotId;
			public UInt16 metaPathLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string metaPath;
			public UInt16 transferDirLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string transferDir;
			public UInt32 inFrame;
			public UInt32 outFrame;
			public UInt32 duration;
			public UInt16 destClipNameLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string destClipName;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] umid;
			public UInt16 videoTypeLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string videoType;
			/// <summary>
			/// sbyte makes these two actions signed one-byte values, unlike the unsigned byte
			/// fields elsewhere.
			/// </summary>
			public sbyte compJobAction;
			public sbyte deleteJobAction;
			public UInt16 clipPathLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string clipPath;
		}

		/** @brief Monitoring delivery setting. */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWMonitoringDeliverySetting
		{
			/// <summary>
			/// type is a byte followed by the UInt32 downTime, so three padding bytes put downTime
			/// at offset 4; the native struct must use the same default packing.
			/// </summary>
			public byte type;
			public UInt32 downTime;
			public UInt16 videoPort;
			public UInt16 ipAddressLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string ipAddress;
			/// <summary>
			/// metaPort follows the address buffer here, whereas CrMonitoringDeliverySetting lists
			/// it beside videoPort; only this order has to match native memory.
			/// </summary>
			public UInt16 metaPort;
			public byte deliveryImageQualityLevel;
			public UInt16 transportProtocol;
		}

		/** @brief Zoom and focus preset (isExists: 2 = exists). */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWZoomAndFocusPresetInfo
		{
			/// <summary>
			/// isExists is a byte rather than a bool, which would marshal as four bytes;
			/// CrZoomAndFocusPresetInfo holds it as a bool.
			/// </summary>
			public byte isExists;
			public UInt32 focalDistance;
			public UInt32 zoomDistance;
			public byte zoomOnlyEnableStatus;
			public byte zoomOnlyValue;
			public UInt16 lensModelNameLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string lensModelName;
		}

		/** @brief Capture date. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWCaptureDate
		{
			/// <summary>
			/// year sits at 0 and the five byte fields at 2 to 6; one padding byte puts msec at 8,
			/// for ten bytes in all with two-byte alignment. CWContentsInfo embeds four of these
			/// inline.
			/// </summary>
			public UInt16 year;
			public byte month;
			public byte day;
			public byte hour;
			public byte minute;
			public byte sec;
			public UInt16 msec;
		}

		/** @brief Contents information. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWContentsInfo
		{
			/// <summary>
			/// The six UInt32 fields fill offsets 0 to 23. representative at 24 is followed by one
			/// padding byte, so the four ten-byte dates run from 26 to 66, and rating lands at 68
			/// after two more padding bytes.
			/// </summary>
			public UInt32 contentType;
			public UInt32 contentId;
			public UInt32 dirNumber;
			public UInt32 fileNumber;
			public UInt32 groupType;
			public UInt32 groupId;
			public byte representative;
			public CWCaptureDate creationDatetimeUTC;
			public CWCaptureDate modificationDatetimeUTC;
			public CWCaptureDate creationDatetimeLocaltime;
			public CWCaptureDate modificationDatetimeLocaltime;
			public Int32 rating;
			public byte protectionStatus;
			public byte dummyContent;
			public UInt32 shotMarkNum;
			public UInt32 filesNum;
			/// <summary>
			/// Exactly 16 UInt32 slots are marshalled inline whatever shotMarkNum holds.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public UInt32[] shotMark;
		}

		/** @brief Image parameters of a contents file. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWContentsFileImageParam
		{
			public UInt32 imagePixWidth;
			public UInt32 imagePixHeight;
		}

		/** @brief Video parameters of a contents file. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWContentsFileVideoParam
		{
			/// <summary>
			/// Nineteen UInt32 fields, 76 bytes with no padding.
			/// </summary>
			public UInt32 startTimeCode;
			public UInt32 endTimeCode;
			public UInt32 videoCodec;
			public UInt32 proxyStatus;
			public UInt32 gopStructure;
			public UInt32 width;
			public UInt32 height;
			public UInt32 aspectRatio;
			public UInt32 colorFormat;
			public UInt32 imageBitDepth;
			public UInt32 framesPerThousandSeconds;
			public UInt32 scanType;
			public UInt32 bitrateMbps;
			public UInt32 imageFramesPerThousandSeconds;
			public UInt32 profileIndication;
			public UInt32 profileLevel;
			public UInt32 rdd18metaCaptureGammaEquation;
			public UInt32 rdd18metaColorPrimaries;
			public UInt32 rdd18metaCodingEquations;
		}

		/** @brief Audio parameters of a contents file. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWContentsFileAudioParam
		{
			public UInt32 audioCodec;
			public UInt32 audioBitDepth;
			public UInt32 samplingRate;
			public UInt32 numberOfChannels;
		}

		/** @brief Contents file (filePath UTF-8). */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWContentsFile
		{
			/// <summary>
			/// filePath stays as 256 raw bytes; turning it into a string needs an explicit UTF-8
			/// decode, since no CharSet applies to byte arrays.
			/// </summary>
			public UInt32 fileId;
			public UInt16 filePathLength;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
			public byte[] filePath;
			public UInt32 fileFormat;
			public UInt64 fileSize;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] umid;
			/// <summary>
			/// Each parameter struct is embedded inline whether or not its byte flag is set, so the
			/// struct size does not depend on the flags.
			/// </summary>
			public byte isImageParamExsist;
			public CWContentsFileImageParam imageParam;
			public byte isVideoParamExsist;
			public CWContentsFileVideoParam videoParam;
			public byte isAudioParamExsist;
			public CWContentsFileAudioParam audioParam;
		}

		/** @brief Movie playback setting. */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWMoviePlaybackSetting
		{
			/// <summary>
			/// slotId is a UInt32 here, matching the uint base of CrSlotNumber used by
			/// CrMoviePlaybackSetting.
			/// </summary>
			public UInt32 slotId;
			public UInt32 contentsId;
			public UInt32 fileId;
			public UInt32 downTime;
			public UInt16 videoPort;
			public UInt16 audioPort;
			public UInt16 metaPort;
			public UInt16 ipAddressLength;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string ipAddress;
		}

		/** @brief PTZF setting. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWPTZFSetting
		{
			public CrDrivePanSetting pan;
			public CrDriveTiltSetting tilt;
		}

		/** @brief Time zone setting: date and time. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWTimeZoneDateTimeSetting
		{
			/// <summary>
			/// exists is a byte followed by a UInt64, so seven padding bytes put dateTime at offset
			/// 8, and the struct takes 16 bytes.
			/// </summary>
			public byte exists;
			public UInt64 dateTime;
		}

		/** @brief Time zone setting: area. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWTimeZoneAreaSetting
		{
			/// <summary>
			/// exists is followed by three padding bytes, so area sits at offset 4 and the struct
			/// takes eight bytes.
			/// </summary>
			public byte exists;
			public Int32 area;
		}

		/** @brief Time zone setting: daylight saving. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWTimeZoneDaylightSetting
		{
			public byte exists;
			public byte daylight;
		}

		/** @brief Time zone setting. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWTimeZoneSetting
		{
			/// <summary>
			/// The three exists/value pairs nest in order. dateTimeSetting takes offsets 0 to 15,
			/// areaSetting 16 to 23 and daylightSetting 24 and 25. The eight-byte alignment of the
			/// first pair then pads the whole struct to 32 bytes.
			/// </summary>
			public CWTimeZoneDateTimeSetting dateTimeSetting;
			public CWTimeZoneAreaSetting areaSetting;
			public CWTimeZoneDaylightSetting daylightSetting;
		}

		/** @brief Eframing area. */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWEframingAreaInfo
		{
			public UInt16 areaNo;
			public CrEframingRectangle input;
		}

		/** @brief Eframing information (4 areas). */
		[StructLayout(LayoutKind.Sequential)]
		public struct CWEframingInfo
		{
			/// <summary>
			/// SizeConst fixes exactly four area entries inline, so marshalling from native always
			/// yields a four-element array.
			/// </summary>
			public UInt32 horizontal_denominator;
			public UInt32 vertical_denominator;
			public byte eframingType;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public CWEframingAreaInfo[] area;
		}

		/** @brief Video stream setting. */
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CWVideoStreamSetting
		{
			/// <summary>
			/// Every length and exists flag comes before the three string buffers.
			/// protocolPermission sits at offset 4 after three padding bytes. latency sits at 20
			/// after two more. The url buffer starts at 32, right after mode at 31.
			/// </summary>
			public byte protocol;
			public UInt32 protocolPermission;
			public UInt16 urlLength;
			public byte portExists;
			public UInt16 port;
			public UInt16 keyLength;
			public byte keyExists;
			public byte latencyExists;
			public UInt32 latency;
			public byte ttlExists;
			public byte ttl;
			public byte cipherExists;
			public byte cipherType;
			public UInt16 cipherKeyLength;
			public byte modeExists;
			public byte mode;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string url;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string key;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string cipherKey;
		}

		// --------------------
		// Methods
		// --------------------

		/** @brief Initializes the SDK.

		 @param logType log output setting
		 */
		public static bool Init(UInt32 logType)
		{
			// The native int is cast to CrErrorCode, and only CrError_None gives true; the
			// specific failure code is not returned, so callers cannot tell one error from
			// another.
			return Error.IsSucceed((CrErrorCode)NativeMethods.Init(logType));
		}

		/** @brief Releases the SDK. */
		public static bool Release()
		{
			// Same conversion as Init: any code other than CrError_None reads as false.
			return Error.IsSucceed((CrErrorCode)NativeMethods.Release());
		}

		/** @brief Enumerates the connected cameras; null when enumeration fails. */
		public static CrCameraObjectInfo[] EnumCameraObjects()
		{
			UInt32 numOfCameras;
			// A failed count returns null before any buffer is allocated. A count of 0 goes on and
			// yields an empty array, so null and empty mean different things.
			if (Error.IsFailed((CrErrorCode)NativeMethods.EnumCameraObjects(out numOfCameras)))
			{
				return null;
			}

			CrCameraObjectInfo[] list = new CrCameraObjectInfo[numOfCameras];
			// One unmanaged buffer the size of CWCameraObjectInfo is allocated once and reused for
			// every index, so each result has to be copied out before the next call overwrites it.
			IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CWCameraObjectInfo)));
			try
			{
				// Indices run from 0 to numOfCameras - 1; with three cameras, GetCameraObjectInfo
				// is called for 0, 1 and 2.
				for (UInt32 i = 0; i < numOfCameras; ++i)
				{
					// A single failed index abandons the whole list and returns null; the finally
					// block still frees the buffer and releases the native list.
					if (Error.IsFailed((CrErrorCode)NativeMethods.GetCameraObjectInfo(i, pInfo)))
					{
						return null;
					}
					// PtrToStructure builds a new managed struct, turning each UTF-16 buffer into
					// a string and byArrId into a new array, so later reuse of pInfo does not
					// alter entries already stored.
					CWCameraObjectInfo info = (CWCameraObjectInfo)Marshal.PtrToStructure(pInfo, typeof(CWCameraObjectInfo));

					CrCameraObjectInfo camera = new CrCameraObjectInfo();
					camera.szName = info.szName;
					camera.szModel = info.szModel;
					camera.szConnectionTypeName = info.szConnectionTypeName;
					camera.szAdaptorName = info.szAdaptorName;
					camera.szGuid = info.szGuid;
					camera.szPairingNecessity = info.szPairingNecessity;
					// byArrId keeps all 640 bytes; nIdSize is copied beside it, but the array is
					// not trimmed to that size.
					camera.byArrId = info.byArrId;
					camera.nNameSize = info.nNameSize;
					camera.nModelSize = info.nModelSize;
					camera.nIdSize = info.nIdSize;
					camera.nIdType = info.nIdType;
					camera.nConnectionStatus = info.nConnectionStatus;
					camera.nSSHsupport = info.nSSHsupport;
					camera.usbPid = info.usbPid;
					list[i] = camera;
				}
			}
			finally
			{
				// Runs after success and after either early return inside the try. It frees the
				// shared buffer and then releases the native camera list, which happens after the
				// last GetCameraObjectInfo call, when every entry has already been copied.
				Marshal.FreeHGlobal(pInfo);
				NativeMethods.ReleaseCameraObjects();
			}

			// Reached only when every index succeeded, so no element of list is null.
			return list;
		}

		// ---------------
		// NativeMethods - C/C++ api
		// ---------------
		private static class NativeMethods
		{
			/// <summary>
			/// The library is located by the normal DLL search when a native method is first
			/// called, so it has to be findable then, for example beside the executable.
			/// </summary>
			private const string DLLPath = "Cr_Core.dll";

			/// <summary>
			/// EntryPoint gives the exact export name, so the library must export these names
			/// unmangled.
			/// </summary>
			[DllImport(DLLPath, EntryPoint = "Init")]
			internal static extern int Init(UInt32 logType);

			[DllImport(DLLPath, EntryPoint = "Release")]
			internal static extern int Release();

			/// <summary>
			/// out makes the marshaller pass a pointer to a four-byte slot that the native side
			/// fills.
			/// </summary>
			[DllImport(DLLPath, EntryPoint = "CWEnumCameraObjects")]
			internal static extern int EnumCameraObjects(out UInt32 numOfCameras);

			/// <summary>
			/// info is the caller's buffer, which the native side fills with a CWCameraObjectInfo;
			/// it must be at least Marshal.SizeOf of that struct, as EnumCameraObjects allocates
			/// it.
			/// </summary>
			[DllImport(DLLPath, EntryPoint = "CWGetCameraObjectInfo")]
			internal static extern int GetCameraObjectInfo(UInt32 index, IntPtr info);

			[DllImport(DLLPath, EntryPoint = "CWReleaseCameraObjects")]
			internal static extern int ReleaseCameraObjects();
		}
	}
}
