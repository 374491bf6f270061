/*
 * Byte on/off setting coded Off=1 and On=2, so zero is not a member.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrEframingAutoFraming : Byte   // CrEframingAutoFraming
	{
		CrEframingAutoFraming_Off = 1,
		CrEframingAutoFraming_On = 2,
	}

}
