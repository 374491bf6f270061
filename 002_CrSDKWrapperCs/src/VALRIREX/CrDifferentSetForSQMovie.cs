/*
 * Two-value byte setting; zero, the default of an unset field, matches no member.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrDifferentSetForSQMovie : Byte    // CrDifferentSetForSQMovie
	{
		CrDifferentSetForSQMovie_On_Different = 1,
		CrDifferentSetForSQMovie_Off_Identical = 2,
	}

}
