/*
 * Byte OFF/ON setting that uses 1 and 2, not 0 and 1.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrEnlargeScreenSetting : Byte    // CrEnlargeScreenSetting
	{
		CrEnlargeScreenSetting_OFF = 1,
		CrEnlargeScreenSetting_ON = 2,
	}

}
