/*
 * Two-state setting stored as a 32-bit integer whose zero default is Disable.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrDeviceSetting : Int32		// CrDeviceSetting
	{
		CrDeviceSetting_Disable = 0,
		CrDeviceSetting_Enable = 1,
	}

}
