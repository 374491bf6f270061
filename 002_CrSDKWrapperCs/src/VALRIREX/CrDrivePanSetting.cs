/*
 * Holds a byte, then two Int32 values; default sequential layout keeps the declared field order.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public struct CrDrivePanSetting
	{
		public Byte exists; 
		public Int32 position; 
		public Int32 speed; 
	};

}
