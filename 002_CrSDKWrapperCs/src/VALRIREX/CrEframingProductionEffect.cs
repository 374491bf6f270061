/*
 * UInt16 effect codes 1 to 3: Off, plus two interval variants that differ only in the named
 * period, 15 or 30 seconds.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrEframingProductionEffect : UInt16   // CrEframingProductionEffect
	{
		CrEframingProductionEffect_Off = 1,
		CrEframingProductionEffect_IntervalZoomInOut_15sec = 2,
		CrEframingProductionEffect_IntervalZoomInOut_30sec = 3,
	}

}
