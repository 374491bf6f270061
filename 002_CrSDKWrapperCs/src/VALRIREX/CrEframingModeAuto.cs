/*
 * Four byte-sized mode codes numbered 1 to 4; zero, the default of an unset field, has no name.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrEframingModeAuto : Byte   // CrEframingModeAuto
	{
		CrEframingModeAuto_Auto = 1,
		CrEframingModeAuto_TouchKick = 2,
		CrEframingModeAuto_TimeSequenceA = 3,
		CrEframingModeAuto_TimeSequenceB = 4,
	}

}
