/*
 * Lists 28 consecutive UInt32 codes from 0x00 to 0x1B, each naming a category of display string;
 * AllList is zero, so it is also the value of a default-initialized field.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrDisplayStringType : UInt32   // CrDisplayStringType
	{
		CrDisplayStringType_AllList = 0x00000000,
		CrDisplayStringType_BaseLook_AELevelOffset_ExposureValue = 0x00000001,
		CrDisplayStringType_BaseLook_Input_Display = 0x00000002,
		CrDisplayStringType_BaseLook_Name_Display = 0x00000003,
		CrDisplayStringType_BaseLook_Output_Display = 0x00000004,
		CrDisplayStringType_SceneFile_Name_Display = 0x00000005,
		CrDisplayStringType_ShootingMode_Cinema_ColorGamut_Display = 0x00000006,
		CrDisplayStringType_ShootingMode_TargetDisplay_Display = 0x00000007,
		CrDisplayStringType_Camera_Gain_BaseISO_Display = 0x00000008,
		CrDisplayStringType_Video_EIGain_Display = 0x00000009,
		CrDisplayStringType_Button_Assign_Display = 0x0000000A,
		/// <summary>
		/// The extra leading zero does not change the value: this is 0x0B, eleven, directly after
		/// 0x0A.
		/// </summary>
		CrDisplayStringType_Button_Assign_ShortDisplay = 0x00000000B,
		CrDisplayStringType_FTP_ServerName_Display = 0x0000000C,
		CrDisplayStringType_FTP_UpLoadDirectory_Display = 0x0000000D,
		CrDisplayStringType_FTP_JobStatus_Display = 0x0000000E,
		CrDisplayStringType_ExposureIndex_Preset1_Display = 0x0000000F,
		/// <summary>
		/// Reserved5 to Reserved7 fill 0x10 through 0x12, so the sequence stays unbroken up to
		/// CreativeLook at 0x13.
		/// </summary>
		CrDisplayStringType_Reserved5 = 0x00000010,
		CrDisplayStringType_Reserved6 = 0x00000011,
		CrDisplayStringType_Reserved7 = 0x00000012,
		CrDisplayStringType_CreativeLook_Name_Display = 0x00000013,
		CrDisplayStringType_IPTC_Metadata_Display = 0x00000014,
		/// <summary>
		/// Likewise 0x15, twenty-one, and 0x1A below is twenty-six.
		/// </summary>
		CrDisplayStringType_SubjectRecognitionAF_Display = 0x000000015,
		CrDisplayStringType_BaseLook_MetaRecordSupport_Display = 0x00000016,
		CrDisplayStringType_Target_StreamingDestinationSelect_Display = 0x00000017,
		CrDisplayStringType_Camera_Button_Function_Capability_Display = 0x00000018,
		CrDisplayStringType_Camera_Lever_Function_Capability_Display = 0x00000019,
		CrDisplayStringType_Camera_Dial_Function_Capability_Display = 0x00000001A,
		/// <summary>
		/// Highest code; a UInt32 value above 0x1B has no member name, and ToString gives it back
		/// as a number.
		/// </summary>
		CrDisplayStringType_CustomGridLine_FileName_Display = 0x0000001B,
	}

}
