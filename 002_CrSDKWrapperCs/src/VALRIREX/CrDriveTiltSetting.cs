/*
 * Same field shape as CrDrivePanSetting: one byte, then two Int32 values in declared order.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public struct CrDriveTiltSetting	// CrDriveTiltSetting
	{
		public Byte exists; 
		public Int32 position; 
		public Int32 speed; 
	};

}
