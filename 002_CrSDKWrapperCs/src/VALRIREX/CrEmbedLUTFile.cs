/*
 * Byte on/off setting, Off=1 and On=2; 0 has no name.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALRIREX
{
	public enum CrEmbedLUTFile : Byte    // CrEmbedLUTFile
	{
		CrEmbedLUTFile_Off = 1,
		CrEmbedLUTFile_On = 2,
	}

}
