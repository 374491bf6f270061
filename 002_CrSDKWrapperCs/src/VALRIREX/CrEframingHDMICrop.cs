/*
 * Byte on/off setting coded 1 and 2; zero is unnamed.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrEframingHDMICrop : Byte   // CrEframingHDMICrop
	{
		CrEframingHDMICrop_Off = 1,
		CrEframingHDMICrop_On = 2,
	}

}
