/*
 * Three byte-sized levels numbered 1 to 3, Low to High; zero is unnamed.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrEframingScaleAuto : Byte   // CrEframingScaleAuto
	{
		CrEframingScaleAuto_Low = 1,
		CrEframingScaleAuto_Mid = 2,
		CrEframingScaleAuto_High = 3,
	}

}
