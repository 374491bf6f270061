/*
 * Byte setting that chooses Auto (1) or Manual (2); zero is unnamed.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrEframingTrackingStartMode : Byte   // CrEframingTrackingStartMode
	{
		CrEframingTrackingStartMode_Auto = 1,
		CrEframingTrackingStartMode_Manual = 2,
	}

}
