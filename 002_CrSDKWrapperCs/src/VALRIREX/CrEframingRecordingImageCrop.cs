/*
 * Byte on/off crop setting using 1 and 2, which leaves 0 without a member.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrEframingRecordingImageCrop : Byte   // CrEframingRecordingImageCrop
	{
		CrEframingRecordingImageCrop_Off = 1,
		CrEframingRecordingImageCrop_On = 2,
	}

}
