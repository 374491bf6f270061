/*
 * UInt32 file-type codes with a gap at 1; None is UInt32.MaxValue, far above the other codes.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrDownloadSettingFileType : UInt32    // CrDownloadSettingFileType
	{
		CrDownloadSettingFileType_Setup = 0,
		CrDownloadSettingFileType_FTPTransferSetting = 2,
		CrDownloadSettingFileType_SceneFile = 3,
		CrDownloadSettingFileType_None = 0xFFFFFFFF,
	}

}
