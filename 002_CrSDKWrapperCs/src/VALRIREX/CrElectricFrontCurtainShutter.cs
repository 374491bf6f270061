/*
 * Byte on/off setting coded 1 and 2; a zeroed field holds neither.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrElectricFrontCurtainShutter : Byte   // CrElectricFrontCurtainShutter
	{
		CrElectricFrontCurtainShutter_Off = 1,
		CrElectricFrontCurtainShutter_On = 2,
	}

}
