/*
 * Three-state byte status numbered 1 to 3, which leaves 0 unnamed.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrDisplayedMenuStatus : Byte   // CrDisplayedMenuStatus
	{
		CrDisplayedMenuStatus_Off = 1,
		CrDisplayedMenuStatus_StatusMenu = 2,
		CrDisplayedMenuStatus_FullMenu = 3,
	}

}
