/*
 * Display modes appear twice: CrDispMode as byte codes 1 to 7, and CrDispModeBitNum as single-bit
 * UInt32 flags that combine with bitwise OR.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrDispMode : Byte   // CrDispMode
	{
		CrDispMode_GraphicDisplay = 0x01,
		CrDispMode_DisplayAllInfo = 0x02,
		CrDispMode_NoDispInfo = 0x03,
		CrDispMode_Histogram = 0x04,
		CrDispMode_Level = 0x05,
		CrDispMode_ForViewFinder = 0x06,
		CrDispMode_MonitorOff = 0x07,
	}

	// CrDispModeBitNum
	public enum CrDispModeBitNum : UInt32	
	{
		CrDispModeBitNum_GraphicDisplay = 0b00000001,
		CrDispModeBitNum_DisplayAllInfo = 0b00000010,
		CrDispModeBitNum_Histogram = 0b00000100,
		CrDispModeBitNum_Level = 0b00001000,
		/// <summary>
		/// Bit order differs from the CrDispMode codes: NoDispInfo is code 3 there but 0x10 here,
		/// so map between them by name.
		/// </summary>
		CrDispModeBitNum_NoDispInfo = 0b00010000,
		CrDispModeBitNum_NoDispInfoExposureOn = 0b00100000,
		CrDispModeBitNum_NoDispInfoExposureTimeOut = 0b01000000,
		CrDispModeBitNum_ForViewFinder = 0b10000000,
		CrDispModeBitNum_MonitorOff = 0b100000000,
	}

}
