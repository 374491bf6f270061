/*
 * Byte-sized two-level setting numbered 1 and 2, so 0 is unnamed.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrDisplayQualityFinder : Byte   // CrDisplayQualityFinder
	{
		CrDisplayQualityFinder_Standard = 1,
		CrDisplayQualityFinder_High = 2,
	}

}
